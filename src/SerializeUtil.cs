using System.IO;
using System.Xml;
using System.Xml.Serialization;

public class SerializeUtil {

	/// <summary>
	/// The object as XML on one line (line breaks inside values are written as character
	/// references, which a reader turns back into line breaks), or null when there is no object.
	/// </summary>
	public static string XMLSerialize<T>(object obj) {
		if (obj == null) return null;
		StringWriter text = new StringWriter();
		XmlWriterSettings settings = new XmlWriterSettings();
		settings.NewLineHandling = NewLineHandling.Entitize;
		using (XmlWriter writer = XmlWriter.Create(text, settings)) {
			new XmlSerializer(typeof(T)).Serialize(writer, obj);
		}
		return text.ToString().Replace("\n", "&#xA;");
	}

	public static T XMLDesialize<T>(string xml) {
		return (T) new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
	}
}
