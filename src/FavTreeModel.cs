/*
 * Keeps a tree of favorite effect nodes and moves it to and from an XML file whose element and
 * attribute names are set in the constructor. LoadAsync streams the file, hands the tree element
 * to ReadXmlSubtree, and then calls InitCollection to make sure a named root node exists. Save
 * writes the tree back through SaveNodes. Shared favorites from a second file are grafted under
 * their own flagged node by ReadSharedFavorites, and SaveNodes leaves them out. Lookups and counts
 * walk the tree depth-first.
 */
using ZenriVel.Sequence;
using System.Xml;
using Microsoft.Extensions.Logging;
using ZenriVel.DotNetShared;
using System.Diagnostics.CodeAnalysis;
using ZenriVel.DotNetShared.NameIdCollection;
using ZenriVel.DotNetShared.TreeViewAdvModel;

namespace ZenriVel.Sequencer
{
    public class FavTreeModel : TreeModel, ISharedObjectCollection
    {
        private readonly ILogger logger;

        /// <summary>
        /// The XML names default to tree, node, text and tag, so one class can read and write files
        /// that use other element and attribute names.
        /// </summary>
        public FavTreeModel(ILogger logger, string treeRootName, string xmlTreeTag = "tree", string xmlNodeTag = "node", string nodeTextAttr = "text", string nodeTagAttr = "tag")
        {
            this.logger = logger;
            TreeRootName = treeRootName;
            XmlTreeTag = xmlTreeTag;
            XmlNodeTag = xmlNodeTag;
            NodeTextAttr = nodeTextAttr;
            NodeTagAttr = nodeTagAttr;
        }

        public string XmlTag => XmlTreeTag;
        public string FileName { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue until a load or a successful save records the file's timestamp.
        /// </summary>
        public DateTime LastWriteTimeUtc { get; private set; } = DateTime.MinValue;
        public int FileVersion { get; private set; }
        /// <summary>
        /// A favorite with an effect counts as one and its children are not visited; see
        /// FavCountRecurse.
        /// </summary>
        public int FavCount => FavCountRecurse(Root.Nodes.OfType<EffectFavNode>());

        protected string NodeTagAttr { get; }
        protected string NodeTextAttr { get; }
        protected string TreeRootName { get; }
        protected string XmlNodeTag { get; }
        protected string XmlTreeTag { get; }

        protected const string RootXmlTag = "root";
        protected const int CurrentVersion = 1;

        public async Task<string> LoadAsync(IProgress<int> progress, CancellationToken cancellationToken)
        {
            var errorMessage = string.Empty;
            // A missing or unset file is not an error: the empty message comes back and the tree
            // is left as it is.
            if (FileName is null || !FileExists())
                return errorMessage;

            try
            {
                // The timestamp is taken before parsing, so it is set even when the read later
                // fails.
                LastWriteTimeUtc = File.GetLastWriteTimeUtc(FileName);
                using (XmlReader reader = XmlReader.Create(FileName, new XmlReaderSettings { Async = true }))
                {
                    // Nodes from the file are added to whatever the tree already holds; nothing is
                    // cleared first.
                    while (await reader.ReadAsync())
                    {
                        // A cancellation throws OperationCanceledException, which the catch below
                        // turns into the returned error text like any other failure.
                        cancellationToken.ThrowIfCancellationRequested();

                        if (reader.IsStartElement())
                        {
                            if (reader.Name == XmlTag)
                            {
                                using (XmlReader subReader = reader.ReadSubtree())
                                {
                                    // ReadSubtree limits ReadXmlSubtree to this element. The null
                                    // parent makes top-level nodes go straight under Root.
                                    ReadXmlSubtree(subReader, null, false);
                                }
                                continue;
                            }
                            if (reader.Name == RootXmlTag)
                            {
                                // Convert.ToInt32 gives 0 when the version attribute is absent.
                                FileVersion = Convert.ToInt32(reader.GetAttribute("version"));
                                continue;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.ToString();
            }
            // This runs after both success and failure, so an empty or unreadable file still
            // leaves the tree with its root node.
            InitCollection(null);
            progress?.Report(100);
            return errorMessage;
        }

        public void Save(LORResult result)
        {
            if (FileName is null)
            {
                result.AddError($"Internal error: FileName not set");
                return;
            }

            try
            {
                logger.LogInformation($"Saving file: {FileName}");

                FileUtils.CreateDirectoryForFile(FileName);

                var fileNameToUse = FileName;
                // When a file already exists, writing goes to a .tmp sibling first, so a failed
                // write does not damage the current file.
                if (File.Exists(fileNameToUse))
                    fileNameToUse += ".tmp";

                var xmlWriterSettings = new XmlWriterSettings
                {
                    Indent = true
                };

                using (XmlWriter writer = XmlWriter.Create(fileNameToUse, xmlWriterSettings))
                {
                    writer.WriteStartDocument();

                    writer.WriteStartElement(RootXmlTag);
                    // Writes root(version) > tree tag > nested node elements. LoadAsync reads back
                    // this same nesting.
                    writer.WriteAttributeString("version", CurrentVersion.ToString());

                    writer.WriteStartElement(XmlTag);
                    
                    SaveNodes(Root.Nodes.OfType<EffectFavNode>(), writer);

                    writer.WriteEndElement(); //XmlTag

                    writer.WriteEndElement(); //RootXmlTag
                    writer.WriteEndDocument();
                }

                if (fileNameToUse.EndsWith(".tmp"))
                {
                    logger.LogInformation($"Replace with: {fileNameToUse}");

                    // File.Replace swaps the new file in and keeps the previous contents as
                    // FileName.bak.
                    File.Replace(fileNameToUse, FileName, FileName + ".bak");
                }

                LastWriteTimeUtc = File.GetLastWriteTimeUtc(FileName);
            }
            catch (Exception ex)
            {
                result.AddError(ex.Message);
                // Errors are reported through the result and the log instead of being thrown to
                // the caller.
                LogUtils.Instance.SendErrorToLOR(logger, ex, $"FavTreeModel.Save: {FileName}");
            }
        }

        public string GetFavName(EffectMixParms effect)
        {
            var favNode = GetFavNode(effect);
            if (favNode == null)
                return string.Empty;
            // Returns an empty string both for a null effect and for an effect that has no
            // favorite.
            return favNode.Text;
        }

        public EffectFavNode GetFavNode(EffectMixParms effect)
        {
            if (effect != null)
            {
                return GetFavNodeRecurse(Root.Nodes.OfType<EffectFavNode>(), effect);
            }
            return null;
        }

        public void InitCollection(IProgress<int> progress)
        {
            // The root node is added only to an empty tree and only when a root name was given, so
            // calling this again does not add a duplicate.
            if (Root.Nodes.Count == 0 && !string.IsNullOrEmpty(TreeRootName))
            {
                var treeRoot = new EffectFavNode
                {
                    Text = TreeRootName
                };
                Root.Nodes.Add(treeRoot);
            }
        }

        public void ReadXmlObject(XmlReader reader)
        {

        }

        public void Clear()
        {
            Root.Nodes.Clear();
            // Re-adding the named root keeps a cleared tree in the same state as a freshly loaded
            // one.
            InitCollection(null);
        }

        public bool FileExists()
        {
            // Returns false for a null or empty FileName without touching the file system.
            return !string.IsNullOrEmpty(FileName) && File.Exists(FileName);
        }

        public int SaveNodes(IEnumerable<EffectFavNode> nodesCollection, XmlWriter writer)
        {
            int favCount = 0;
            // Shared nodes and their whole subtrees are skipped, so favorites from the shared file
            // never end up in the user's file.
            foreach (var node in nodesCollection.Where(n => !n.IsShared))
            {
                writer.WriteStartElement(XmlNodeTag);
                writer.WriteAttributeString(NodeTextAttr, node.Text);
                if (node.Effect != null)
                {
                    // Effect.ToString() must give text that EffectMixParms.TryParse accepts,
                    // because that is how ReadXmlSubtree restores it.
                    writer.WriteAttributeString(NodeTagAttr, node.Effect.ToString());
                    favCount++;
                }
                if (node.Nodes.Count > 0)
                {
                    // Unlike FavCount, the returned total also includes effects nested under nodes
                    // that have an effect themselves.
                    favCount += SaveNodes(node.Nodes.OfType<EffectFavNode>(), writer);
                }
                writer.WriteEndElement();
            }
            return favCount;
        }

        internal void ReadSharedFavorites(string filename)
        {
            if (!File.Exists(filename))
                return;

            // The shared root is added before parsing, so it is present even if the file then
            // fails to read.
            var sharedRoot = new EffectFavNode
            {
                Text = "Fabrikam Shared Favorites",
                IsShared = true
            };
            Root.Nodes.Add(sharedRoot);

            try
            {
                var nodeCount = 0;
                using (XmlReader reader = XmlReader.Create(filename))
                {
                    while (reader.Read())
                    {
                        if (reader.IsStartElement() && reader.Name == XmlNodeTag)
                        {
                            //The shared effects file has an empty root node
                            //with Angular Gradient, Bars, and so on, as child nodes.
                            //Skip this root node by just incrementing the count.
                            if (nodeCount > 0)
                            {
                                using (XmlReader subReader = reader.ReadSubtree())
                                {
                                    // Each later node element is read as a subtree under the
                                    // shared root with IsShared set. Because ReadSubtree consumes
                                    // the element's children, the outer loop resumes after it.
                                    ReadXmlSubtree(subReader, sharedRoot, true);
                                }
                            }
                            nodeCount++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.Instance.SendErrorToLOR(logger, ex, "ReadSharedFavorites");
            }
        }

        /// <summary>
        /// Rebuilds nesting from a flat XML stream: parentNode tracks the current open element,
        /// moves down on a non-empty start element and back up on its end element. Returns how many
        /// nodes received a parsed effect.
        /// </summary>
        internal int ReadXmlSubtree(XmlReader reader, EffectFavNode parentNode, bool shared)
        {
            int count = 0;
            while(reader.Read())
            {
                if (reader.IsStartElement(XmlNodeTag))
                {
                    var favNode = new EffectFavNode
                    {
                        IsShared = shared
                    };
                    // This is captured before the attributes are visited. A self-closing element
                    // produces no EndElement, so it must never become the parent.
                    bool isEmptyElement = reader.IsEmptyElement;
                    int n = reader.AttributeCount;
                    if (n > 0)
                    {
                        for (int i = 0; i < n; i++)
                        {
                            reader.MoveToAttribute(i);
                            if (reader.Name == NodeTextAttr)
                            {
                                favNode.Text = reader.Value;
                            }
                            else if (reader.Name == NodeTagAttr)
                            {
                                // A tag that fails to parse leaves the node as a plain folder with
                                // no effect, and it is not counted.
                                if (EffectMixParms.TryParse(reader.Value, false, out var effectParm))
                                {
                                    favNode.Effect = effectParm;
                                    count++;
                                }
                            }
                        }
                    }

                    // A node without text is not added to the tree.
                    if (!string.IsNullOrEmpty(favNode.Text))
                    {
                        if (parentNode != null)
                        {
                            parentNode.Nodes.Add(favNode);
                        }
                        else
                        {
                            // A top-level "favorites" node, in any letter case, is renamed to "My
                            // Favorites".
                            if (favNode.Text.Equals("Favorites", StringComparison.CurrentCultureIgnoreCase))
                                favNode.Text = "My Favorites";
                            Root.Nodes.Add(favNode);
                        }
                        if (!isEmptyElement)
                            parentNode = favNode;
                    }
                    

                } else if (reader.NodeType == XmlNodeType.EndElement && reader.Name == XmlNodeTag)
                {
                    if (parentNode == null)
                        throw new XmlException("Error reading motion effect favorites");
                    // The cast with as yields null when the parent is not an EffectFavNode, so
                    // later nodes then attach at the top level again. An end tag with no open
                    // parent is treated as malformed input.
                    parentNode = parentNode.Parent as EffectFavNode;
                }
            }
            return count;
        }

        /// <summary>
        /// Recurse the node tree and find the number of effects.
        /// </summary>
        /// <param name="favNodes">The collection of nodes to iterate over.</param>
        /// <returns></returns>
        private int FavCountRecurse(IEnumerable<EffectFavNode> favNodes)
        {
            var favCount = 0;
            foreach(var favNode in favNodes)
            {
                if (favNode.Effect != null)
                {
                    favCount++;
                }
                else if (favNode.Nodes.Count > 0)
                {
                    // Only nodes without an effect are descended into. For example, a folder
                    // holding two effects plus an effect node that has a child effect gives 3.
                    favCount += FavCountRecurse(favNode.FavNodes);
                }
            }
            return favCount;
        }

        /// <summary>
        /// Recurse the node tree and find the fav node with a specific effect parameter.
        /// </summary>
        /// <param name="favNodes">The collection of nodes to iterate over.</param>
        /// <param name="searchEffect">The effect to search table for a match.</param>
        /// <returns></returns>
        private EffectFavNode GetFavNodeRecurse(IEnumerable<EffectFavNode> favNodes, EffectMixParms searchEffect)
        {
            EffectFavNode result = null;
            foreach (var favNode in favNodes)
            {
                // Equals decides the match. The search is depth-first and returns the first match,
                // so with duplicate effects the earliest in tree order wins.
                if (favNode.Effect != null && favNode.Effect.Equals(searchEffect))
                {
                    result = favNode;
                }
                else if (favNode.Nodes.Count > 0)
                {
                    result = GetFavNodeRecurse(favNode.Nodes.OfType<EffectFavNode>(), searchEffect);
                }
                // A match found in a subtree stops the loop. A non-matching subtree leaves result
                // null, and the search goes on with the next sibling.
                if (result != null)
                    break;
            }
            return result;
        }
    }
}
