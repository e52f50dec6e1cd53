/*
 * Builds two lookup tables for a tree of rendered nodes with a depth-first walk from the root:
 * each node's enclosing sets, nearest first, and each set's nested nodes at every depth. A static
 * stack of the sets on the current path lets each visited node be added to every set above it. The
 * tables and the stack are shared statics, so each build runs under one lock and replaces the
 * earlier results.
 */
using System.Collections.Generic;
using StepSequencing;

namespace SequenceEngine
{
    /// <summary>
    /// Produces, for a sequencing tree, the ancestors and descendants lists of all rendered nodes
    /// </summary>
    public static class AncestorListsBuilder
    {
        private static readonly object _syncLock = new object();
        /// <summary>
        /// Holds the path of sets from the root down to the node being visited; it is empty between
        /// builds because PopulateLists removes each set it adds.
        /// </summary>
        private static readonly List<RenderedSetNodeBase> _currentAncestors = new List<RenderedSetNodeBase>();

        public static Dictionary<RenderedSequenceNode, List<RenderedSetNodeBase>> AncestorLists { get; set; }

        public static Dictionary<RenderedSetNodeBase, List<RenderedSequenceNode>> DescendantsLists { get; set; }

        static AncestorListsBuilder()
        {
            AncestorLists = new Dictionary<RenderedSequenceNode, List<RenderedSetNodeBase>>();
            DescendantsLists = new Dictionary<RenderedSetNodeBase, List<RenderedSequenceNode>>();
        }

        public static void BuildAncestorsAndDescendantsLists(RenderedSetNodeBase root)
        {
            lock (_syncLock)
            {
                // Clearing first makes each build start fresh; the root never gets an ancestor
                // entry because it is never visited as a child.
                AncestorLists.Clear();
                DescendantsLists.Clear();
                foreach (RenderedSequenceNode node in root.Children)
                {
                    PopulateLists(node, root);
                }
            }
        }

        private static void PopulateLists(RenderedSequenceNode child, RenderedSetNodeBase parent)
        {
            // Null entries in a Children collection are skipped and get no table entries.
            if (child == null)
                return;

            _currentAncestors.Add(parent);
            AddAncestorToList(child, parent);

            // the descendant and its parent share the same ancestors
            if (AncestorLists.ContainsKey(parent))
            {
                // The parent's list is already complete because parents are visited first; for
                // root R, set S and leaf L, S gets [R] and L gets [S, R].
                AncestorLists[child].AddRange(AncestorLists[parent]);
            }

            AddDescendantToList(child, parent);

            if (child is RenderedSetNodeBase childAsSet)
            {
                foreach (RenderedSequenceNode nextChild in childAsSet.Children)
                {
                    PopulateLists(nextChild, childAsSet);
                }
            }

            // Removes the parent once its whole subtree is done, so each sibling subtree sees the
            // same path.
            _currentAncestors.Remove(parent);
        }

        private static void AddAncestorToList(RenderedSequenceNode descendant, RenderedSetNodeBase ancestor)
        {
            if (!AncestorLists.ContainsKey(descendant))
            {
                AncestorLists[descendant] = new List<RenderedSetNodeBase>();
            }
            AncestorLists[descendant].Add(ancestor);
        }

        private static void AddDescendantToList(RenderedSequenceNode descendant, RenderedSetNodeBase ancestor)
        {
            if (!DescendantsLists.ContainsKey(ancestor))
            {
                DescendantsLists[ancestor] = new List<RenderedSequenceNode>();
            }
            DescendantsLists[ancestor].Add(descendant);

            // The parent is already on the stack and received the descendant above, so it is
            // skipped in this loop.
            foreach (RenderedSetNodeBase node in _currentAncestors)
            {
                if (ReferenceEquals(node, ancestor))
                    continue;

                if (!DescendantsLists.ContainsKey(node))
                    DescendantsLists[node] = new List<RenderedSequenceNode>();

                DescendantsLists[node].Add(descendant);
            }
        }
    }
}
