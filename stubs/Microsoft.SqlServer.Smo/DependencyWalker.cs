// Replacement of SQL Server Management Objects (SMO) backed by MariaDB: the order in which objects
// can be made, each after what it depends on.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Management.Smo
{
    public class DependencyCollectionNode
    {
        internal DependencyCollectionNode(Urn urn)
        {
            Urn = urn;
        }

        public Urn Urn { get; }

        internal List<DependencyCollectionNode> DependsOn { get; } = new List<DependencyCollectionNode>();
    }

    public class DependencyCollection : List<DependencyCollectionNode> { }

    public class DependencyTree
    {
        internal DependencyTree(List<DependencyCollectionNode> roots)
        {
            Roots = roots;
        }

        public DependencyTree(DependencyTree tree) : this(tree.Roots) { }

        internal List<DependencyCollectionNode> Roots { get; }
    }

    public class DependencyWalker
    {
        /// <summary>
        /// The server argument is ignored, since each object lists its own dependencies; SMO's
        /// walker queries the given server for them.
        /// </summary>
        public DependencyWalker(Server server) { }

        //a tree of the objects and of what they depend on
        public DependencyTree DiscoverDependencies(SqlSmoObject[] objects, bool parents)
        {
            // The parents flag is ignored and the tree always runs from each object to what it
            // depends on; SMO uses the flag to choose which way to walk.
            Dictionary<string, DependencyCollectionNode> found = new Dictionary<string, DependencyCollectionNode>();
            List<DependencyCollectionNode> roots = new List<DependencyCollectionNode>();
            foreach (SqlSmoObject obj in objects)
                roots.Add(Discover(obj, found));
            return new DependencyTree(roots);
        }

        DependencyCollectionNode Discover(SqlSmoObject obj, Dictionary<string, DependencyCollectionNode> found)
        {
            string key = obj.Urn.ToString();
            DependencyCollectionNode node;
            if (found.TryGetValue(key, out node))
                return node;
            node = new DependencyCollectionNode(obj.Urn);
            found[key] = node;
            foreach (SqlSmoObject dep in obj.Dependencies())
                node.DependsOn.Add(Discover(dep, found));
            return node;
        }

        //each object once, every one after what it depends on
        public DependencyCollection WalkDependencies(DependencyTree tree)
        {
            DependencyCollection walked = new DependencyCollection();
            HashSet<DependencyCollectionNode> seen = new HashSet<DependencyCollectionNode>();
            foreach (DependencyCollectionNode node in tree.Roots)
                Walk(node, seen, walked);
            return walked;
        }

        void Walk(DependencyCollectionNode node, HashSet<DependencyCollectionNode> seen, DependencyCollection walked)
        {
            if (!seen.Add(node))
                return;
            foreach (DependencyCollectionNode dep in node.DependsOn)
                Walk(dep, seen, walked);
            walked.Add(node);
        }
    }
}
