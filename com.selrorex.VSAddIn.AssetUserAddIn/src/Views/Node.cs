/*
 * Tree node for the asset tree that implements IAssetTreeNode on top of TreeNode, with its Tag
 * holding the library item whose title and icon it shows. Children are kept in plain append order
 * until SetComparator supplies a comparer. After that, each new child is mirrored in a SortedList
 * and inserted at its sorted index. The add, remove and clear helpers keep Nodes and that list in
 * step, and the navigation methods walk TreeNode.Parent, casting every parent to Node.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;

using com.selrorex.VSAddIn.AssetUserAddIn.Core.ResourceManagers;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Views
{
	public class Node :
	TreeNode, IAssetTreeNode
	{
		private static string CLASS_NAME = "Node";
		private static com.selrorex.common.logging.Logger logger = com.selrorex.common.logging.Logger.getLogger( CLASS_NAME );
		
		private int branchType = 1;

		/// <summary>
		/// Tag must be an ILibraryItem; the same icon is used selected and unselected, and the text
		/// follows the item's display title.
		/// </summary>
		public void refresh()
		{
			ILibraryItem ilItem = (ILibraryItem)Tag;
			int image_num = TreeViewIconManager.getImageNum( ilItem.getDisplayImage() );
			SelectedImageIndex = image_num;
			ImageIndex = image_num;
			Text = ilItem.getDisplayTitle();
		}

		public const String COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";
 
		/// <summary>
		/// Sorted mirror of the children, keyed by the node itself; null means unsorted.
		/// </summary>
		private SortedList sorted = null;

		/// <summary>
		/// A new comparer starts with an empty list, so children already present are not in it and
		/// are not counted when later children pick their index; null switches back to append
		/// order.
		/// </summary>
		public void SetComparator ( IComparer comp )
		{			
			if ( comp == null )
            {
                sorted = null;
            }
            else
            {
			    sorted = new SortedList ( comp );
            }
		}

		public void _Nodes_Clear ()
		{
			Nodes.Clear ();
			if ( sorted != null )
			{
				sorted.Clear ();
			}
		}

		/// <summary>
		/// Leaves the parent's sorted list before leaving the tree, so a later addChild on that
		/// parent does not count the removed node.
		/// </summary>
		void _Remove ()
		{
			if ( Parent != null && Parent is Node )
			{
				Node node = ( Node ) Parent;
				if ( node.sorted != null )
				{
					node.sorted.Remove ( this );
				}
			}
			Remove ();
		}
    
        /// <summary>
        /// Inserts at the given index without touching the sorted list.
        /// </summary>
        public void insertChild(int index, Node ChildNode)
        {
            Nodes.Insert(index, ChildNode);
        }
    
    
		/// <summary>
		/// Removes the child from both Nodes and the sorted list so the two stay in step.
		/// </summary>
		void _Nodes_Remove ( Node ChildNode )
		{
			Nodes.Remove ( ChildNode );
			if ( sorted != null )
			{
				sorted.Remove ( ChildNode );
			}
		}
		
        #region AssetTreeNode implementation

        public bool hasChildren()
        {
            return Nodes.Count > 0;
        }
    
        public void removeChild(IAssetTreeNode child)
        {                
            Node node = (Node) child;
            _Nodes_Remove (node);    
        }

        
        public IAssetTreeNode[] getChildren()
        {
            IAssetTreeNode[] nodes = new IAssetTreeNode [ Nodes.Count ];
            for ( int i=0, n = Nodes.Count; i < n; i++ )
            {
                nodes [ i ] = ( IAssetTreeNode ) Nodes [ i ];
            }
            return nodes;
        }
    
    
        public IAssetTreeNode getParent()
        {
            if ( Parent == null )
            {
                return null;
            }
            return ( IAssetTreeNode ) Parent;
        }
        
        /// <summary>
        /// Parenthood comes from TreeNode.Parent, which is set by adding to a parent's Nodes; this
        /// call changes nothing.
        /// </summary>
        public void setParent(IAssetTreeNode parent)
        {
        }

        /// <summary>
        /// With a comparer, an entry the comparer finds equal is removed first because
        /// SortedList.Add throws on a duplicate key; then the node's position in the sorted list
        /// becomes its index in Nodes. For example, with children A and C sorted by title, adding B
        /// gives A, B, C and IndexOfKey 1, so B goes between them.
        /// </summary>
        public void addChild ( IAssetTreeNode _childNode )
        {
            Node childNode = ( Node ) _childNode;
            if ( sorted == null )
            {
                Nodes.Add ( childNode );
            }
            else
            {
            	if ( sorted.ContainsKey ( childNode ) )
            	{
            		_Nodes_Remove ( childNode );
            	}
                sorted.Add  ( childNode, childNode );
                // This index is correct only while every child was added through addChild. A node
                // the comparator does not find (a read-only folder) gives -1 and goes first.
                Nodes.Insert ( Math.Max ( 0, sorted.IndexOfKey ( childNode ) ), childNode );
            }
        }
    
        /// <summary>
        /// Matches children by Tag.Equals, so every child must be a Node with a non-null Tag;
        /// returns the first match or null.
        /// </summary>
        public IAssetTreeNode findNode( Object oname )
        {
            if ( oname == null )
            {
                return null;
            }
            
            for ( int i=0, n = Nodes.Count; i < n; i++ )
            {
                Node node = ( Node ) Nodes [ i ];
                
                if ( node.Tag.Equals ( oname ) )
                {
                    return node;
                }
            }
            
            return null;
        }

        /// <summary>
        /// Case-insensitive title match: ILibraryItem tags compare their display title and any
        /// other tag its ToString; the first match wins.
        /// </summary>
        public IAssetTreeNode findNodeByTitle ( String title )
        {
            if ( title == null )
            {
                return null;
            }
            
            for ( int i=0, n = Nodes.Count; i < n; i++ )
            {
                Node node = ( Node ) Nodes [ i ];
                
                if ( node.Tag is ILibraryItem )
                {
                    ILibraryItem tag = ( ILibraryItem ) node.Tag;
                    if ( String.Compare ( tag.getDisplayTitle (), title, true ) == 0 )
                    {
                        return node;
                    }
                }                
                else if ( String.Compare ( node.Tag.ToString(), title, true ) == 0 )
                {
                    return node;
                }
            }

            return null;
        }
    
        public Object getUserData()
        {                
            return Tag;
        }
    
        /// <summary>
        /// userdata must be an ILibraryItem; the icon and text are set from it, the same way
        /// refresh does, before it becomes the Tag.
        /// </summary>
        public void setUserData(Object userdata)
        {
            ILibraryItem ilItem = (ILibraryItem) userdata;
            int image_num = TreeViewIconManager.getImageNum(ilItem.getDisplayImage());
            SelectedImageIndex = image_num;
            ImageIndex = image_num;
            Text = ilItem.getDisplayTitle();
            Tag = userdata;
        }
    
        public int getBranchType()
        {                
            return branchType;
        }
    
        public void setBranchType(int branchType)
        {            
            this.branchType = branchType;
        }
    
        /// <summary>
        /// Clears both the visible children and the sorted list.
        /// </summary>
        public void  removeAll()
        {            
            _Nodes_Clear ();
        }
    
        /// <summary>
        /// Counts parents up to the root, which is level 0; a child of a child of the root is level
        /// 2.
        /// </summary>
        public int getLevel()
        {
            int level = 0;
            Node node = this;
            while ( node.Parent != null )
            {
                level++;
                node = ( Node ) node.Parent;
            }
            return level;
        }
    
        /// <summary>
        /// Walks Parent until it is null and returns the last node reached, which is this node when
        /// it has no parent.
        /// </summary>
        public IAssetTreeNode getRoot()
        {                    
            Node node = this;
            Node root;
            do
            {
                root = node;
                node = ( Node ) node.Parent;                
            } while ( node != null );

            return root;
        }
    
        public bool isRoot()
        {                
            return Parent == null;
        }
    
        public int getChildCount()
        {
            return Nodes.Count;
        }

        /// <summary>
        /// A node with no parent reports 1, counting only itself, even if the TreeView holds other
        /// top-level nodes.
        /// </summary>
        public int getSiblingCount ()
        {
            if ( Parent != null )
            {
                return Parent.Nodes.Count;
            }
            return 1;
        }

        public String getPath()
        {            
            return null;
        }
    
        public String getPathFromAncestorToNode(IAssetTreeNode ancestor)
        {
            return null;
        }

        public IAssetTreeNode getNodeByPath(String path)
        {
            return null;
        }

        #endregion
    }
}
