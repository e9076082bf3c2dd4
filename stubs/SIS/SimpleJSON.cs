// Stand-in for the SimpleJSON nodes bundled with Simple IAP System: a node that holds one integer value.

namespace SimpleJSON
{
    public class JSONNode
    {
        /// <summary>The node's value as an integer; 0 for an empty node.</summary>
        public virtual int AsInt { get; set; }
    }

    public class JSONData : JSONNode
    {
        public JSONData(int aData) { AsInt = aData; }
    }
}
