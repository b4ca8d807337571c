/*
 * Keeps a list of timed locations and a list of integer orders, and moves them between memory and
 * XML. SaveXML and LoadXML pass the whole SavedType to GameUtils, and LoadXML returns the result
 * without storing it in savedType. LoadType and LoadOrder walk element trees by hand and append to
 * the existing lists, so Clear must run first or entries repeat.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

[System.Serializable]
public class SavedType {
	[System.Serializable]
	public class InnerType {
		public float time;
		public string location=string.Empty;
		public bool danced;

		public InnerType(float time, string location)
		{
			this.time = time;
			this.location = location;
		}

		/// <summary>
		/// Lets LoadType create an empty entry and then fill it field by field.
		/// </summary>
		public InnerType()
		{
			
		}
	}
	
	public List<InnerType> typeList = new List<InnerType>();
	public List<int> orderList = new List<int> ();

	public void Clear()
	{
		typeList.Clear ();
		orderList.Clear ();
	}
}

public class RoleXML : MonoBehaviour {
	public SavedType savedType = new SavedType();
	// Use this for initialization
	void Start () {
	}
	
	public void SaveXML(string filePath)
	{
		GameUtils.SaveToXml (filePath, savedType);
	}
	
	public SavedType LoadXML(string filePath)
	{
		return GameUtils.LoadFromXml (filePath, typeof(SavedType)) as SavedType;
	}

	public void CreateNode(XmlDocument xmlDoc,XmlNode parentNode,string name,string value){
		XmlNode node=xmlDoc.CreateNode(XmlNodeType.Element,name,null);
		node.InnerText=value;
		parentNode.AppendChild(node);
	}
	
	
	//加载站位顺序
	public void LoadType(XmlElement node1){
		for(int k=0;k<node1.ChildNodes.Count;k++){
			// The cast throws on any child that is not an element, such as a comment.
			XmlElement node2=(XmlElement)node1.ChildNodes[k];
			SavedType.InnerType type=new SavedType.InnerType();

			// Children other than time and location are ignored, a missing child keeps its
			// default, and float.Parse throws on non-numeric text.
			foreach(XmlNode node3 in node2.ChildNodes){
				if(node3.Name=="time"){
					type.time=float.Parse(node3.InnerText);
				}else if(node3.Name=="location"){
					type.location=node3.InnerText;
				}
			}

			savedType.typeList.Add(type);
		}
	}

	public void LoadOrder(XmlElement node1){
		int count=0;
		foreach(XmlNode node2 in node1.ChildNodes){
			// int.Parse throws on non-numeric text, and any values parsed before that stay in
			// orderList.
			savedType.orderList.Add(int.Parse(node2.InnerText));
			count++;
		}
	}
}
