using System.Xml.Serialization;

namespace Obrotro.Console.CommonControls.Mmc.Config
{
    /// <summary>
    /// The scope tree of a snap-in as read by MmcNode.LoadConfiguration:
    /// &lt;MmcConfig&gt;&lt;Node ScopeNodeClass="…" ResultPaneClass="…"&gt;&lt;Node …/&gt;&lt;/Node&gt;&lt;/MmcConfig&gt;,
    /// with assembly-qualified type names.
    /// </summary>
    [XmlRoot("MmcConfig")]
    public class MmcConfig
    {
        [XmlElement("Node")]
        public Node Node { get; set; }
    }

    public class Node
    {
        [XmlAttribute]
        public string ScopeNodeClass { get; set; }

        [XmlAttribute]
        public string ResultPaneClass { get; set; }

        [XmlElement("Node")]
        public Node[] Node1 { get; set; }
    }
}
