/*
 * Checks that Load passes every RECORD element to ParseNode in document order, including one
 * nested inside another element. An empty RECORD is skipped without stopping the load. IdTable
 * collects each id text so the order can be compared.
 */
using System.Collections.Generic;
using System.Xml;
using Xunit;

public class XMLReaderTests
{
    class IdTable : XMLReader
    {
        public List<string> ids = new List<string>();

        public override void ParseNode(XmlNode node)
        {
            ids.Add(node["id"].InnerText);
        }
    }

    [Fact]
    public void LoadHandsEachRecordToParseNode()
    {
        IdTable table = new IdTable();
        table.Load("<RECORDS><RECORD><id>1</id></RECORD><GROUP><RECORD><id>2</id></RECORD></GROUP></RECORDS>");
        Assert.Equal(new[] { "1", "2" }, table.ids);
    }

    [Fact]
    public void LoadSkipsAnEmptyRecordAndParsesTheRecordsAfterIt()
    {
        IdTable table = new IdTable();
        table.Load("<RECORDS><RECORD><id>1</id></RECORD><RECORD/><RECORD><id>3</id></RECORD></RECORDS>");
        Assert.Equal(new[] { "1", "3" }, table.ids);
    }
}
