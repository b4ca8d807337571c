/*
 * At start, puts a copy of each listed prefab under every object tagged with the entry's target,
 * so one entry can fill several objects at once.
 */
using UnityEngine;
using System.Collections.Generic;

//为目标grid添加子类
public class AppendChild : MonoBehaviour
{
	[System.Serializable]
	public class AddGameObject
	{
		public string target;
		public List<GameObject> childrenList;
	}

	[System.Serializable]
	public class RAddGameObjectOption : ReorderableList<AddGameObject>
	{
	}

	public RAddGameObjectOption appendList = new RAddGameObjectOption();

	public void Start()
	{
		foreach (var item in appendList.List)
		{
			foreach (var parent in GameObject.FindGameObjectsWithTag(item.target)) //多个tag相同的目标
			{
				foreach(var child in item.childrenList)
				{
					NGUITools.AddChild(parent,child);
				}
			}
		}

	}
}
