using System.Xml;

public abstract class XMLReader
{
    public void Load(string xmlName)
    {
        GetXmlDocument().LoadXml(xmlName);

        // Every element named RECORD in the document is handed to ParseNode, wherever it sits.
        XmlNodeList list = GetXmlDocument().GetElementsByTagName("RECORD");
        foreach (XmlNode node in list)
        {
            // A record with no children is skipped, and the records after it are still parsed.
            if (!node.HasChildNodes) continue;
            ParseNode(node);
        }
        list = null;
    }
    private static XmlDocument _xmlDoc;
    private static XmlDocument GetXmlDocument()
    {
        if (_xmlDoc == null)
        {
            _xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while parsing.
            _xmlDoc.XmlResolver = null;
        }
        return _xmlDoc;
    }
    public abstract void ParseNode(XmlNode node);

}
