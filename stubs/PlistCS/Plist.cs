// Replacement for PlistCS (PlistCS.Plist): reads and writes XML property lists of dictionaries, arrays, strings, integers, reals and booleans.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace PlistCS {
	public static class Plist {
		// dict -> Dictionary<string, object>, array -> List<object>, string, integer -> int (long if larger), real -> double, true/false -> bool.
		public static object readPlist(string path) {
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			// Only XML is read here, while PlistCS also reads binary property lists.
			doc.Load(path);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
				if (node.NodeType == XmlNodeType.Element) return Read(node);
			return null;
		}

		static object Read(XmlNode node) {
			switch (node.Name) {
				case "dict":
					Dictionary<string, object> dict = new Dictionary<string, object>();
					string key = null;
					foreach (XmlNode child in node.ChildNodes) {
						if (child.NodeType != XmlNodeType.Element) continue;
						if (child.Name == "key") key = child.InnerText;
						else dict[key] = Read(child);
					}
					return dict;
				case "array":
					List<object> list = new List<object>();
					foreach (XmlNode child in node.ChildNodes)
						if (child.NodeType == XmlNodeType.Element) list.Add(Read(child));
					return list;
				case "integer":
					long l = long.Parse(node.InnerText, CultureInfo.InvariantCulture);
					return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
				case "real": return double.Parse(node.InnerText, CultureInfo.InvariantCulture);
				case "true": return true;
				case "false": return false;
				// Date and data elements come back as their raw text here, where PlistCS gives a
				// DateTime and a byte array.
				default: return node.InnerText;
			}
		}

		public static void writeXml(object value, string path) {
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "\t" };
			using (XmlWriter w = XmlWriter.Create(path, settings)) {
				w.WriteStartDocument();
				w.WriteDocType("plist", "-//Apple//DTD PLIST 1.0//EN", "http://www.apple.com/DTDs/PropertyList-1.0.dtd", null);
				w.WriteStartElement("plist");
				w.WriteAttributeString("version", "1.0");
				Write(w, value);
				w.WriteEndElement();
				w.WriteEndDocument();
			}
		}

		static void Write(XmlWriter w, object value) {
			if (value is IDictionary dict) {
				w.WriteStartElement("dict");
				foreach (DictionaryEntry e in dict) {
					w.WriteElementString("key", e.Key.ToString());
					Write(w, e.Value);
				}
				w.WriteEndElement();
			} else if (value is IList list) {
				w.WriteStartElement("array");
				foreach (object o in list) Write(w, o);
				w.WriteEndElement();
			} else if (value is bool b) {
				w.WriteStartElement(b ? "true" : "false");
				w.WriteEndElement();
			} else if (value is int || value is long || value is short || value is byte) {
				w.WriteElementString("integer", Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture));
			} else if (value is float || value is double) {
				w.WriteElementString("real", Convert.ToDouble(value).ToString("R", CultureInfo.InvariantCulture));
			} else {
				w.WriteElementString("string", value == null ? string.Empty : value.ToString());
			}
		}
	}
}
