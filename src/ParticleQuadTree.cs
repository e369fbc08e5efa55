#region Using Statements
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;
#endregion

namespace Cleaner
{
    /// <summary>
    /// Quadtree data structure for particle systems that can be represented as an axis-aligned bounding box.
    /// Supports insert, delete and move, and searching for objects intersecting a rectangle.
    /// </summary>
    public class ParticleQuadTree
    {
        #region Members

        /// <summary>
        /// Threshold for splitting: a leaf holds at most this many objects before it is subdivided.
        /// </summary>
        private const int MAX_OBJECTS = 10;

        private List<IParticleSystem> MyObjects;
        private Rectangle MyRectangle;

        private ParticleQuadTree[] Nodes;

        #endregion

        #region Accessors

        /// <summary>
        /// The entire quad's bounding rectangle.
        /// </summary>
        public Rectangle QuadRect { get { return MyRectangle; } }

        /// <summary>
        /// TreeNode 0 of this node, containing the North-West section.
        /// </summary>
        public ParticleQuadTree TopLeftChild { get { return Nodes[0]; } }

        /// <summary>
        /// TreeNode 1 of this node, containing the North-East section.
        /// </summary>
        public ParticleQuadTree TopRightChild { get { return Nodes[1]; } }

        /// <summary>
        /// TreeNode 2 of this node, containing the South-West section.
        /// </summary>
        public ParticleQuadTree BottomLeftChild { get { return Nodes[2]; } }

        /// <summary>
        /// TreeNode 3 of this node, containing the South-East section.
        /// </summary>
        public ParticleQuadTree BottomRightChild { get { return Nodes[3]; } }

        /// <summary>
        /// The array of objects that is contained in the root
        /// </summary> 
        public List<IParticleSystem> Objects { get { return MyObjects; } }

        /// <summary>
        /// Count of total objects currently in the QuadTree.
        /// </summary>
        public int Count { get { return ObjectCount(); } }

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a QuadTree with a specified bounding rectangle.
        /// </summary>
        /// <param name="worldrectangle">Defines the bounds of the explorable qtObject space</param>
        public ParticleQuadTree(Rectangle worldrectangle)
        {
            MyRectangle = worldrectangle;
        }

        /// <summary>
        /// Creates a QuadTree with a bounding rectangle given by its parts.
        /// </summary>
        /// <param name="x">x part of vector2 point1 bounding rectangle</param>
        /// <param name="y">y part of vector2 point1 bounding rectangle</param>
        /// <param name="width">width of point2 bounding rectangle</param>
        /// <param name="height">height of point2 bounding rectangle</param>
        public ParticleQuadTree(int x, int y, int width, int height)
        {

            MyRectangle = new Rectangle(x, y, width, height);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// adds a qtObject to this root.. does not check if intersects or contains.
        /// </summary>
        /// <param name="item"> something to add.</param>       
        private void Add(IParticleSystem item)
        {            

            if (MyObjects == null)
                MyObjects = new List<IParticleSystem>();

            MyObjects.Add(item);
        }

        private void Remove(IParticleSystem item)
        {

            if (MyObjects != null && MyObjects.Contains(item))
                MyObjects.Remove(item);

        }

        private int ObjectCount()
        {
            int objcount = 0;

            if (MyObjects != null)
                objcount += MyObjects.Count;

            if (Nodes != null)
            {
                // Children are created in sets of four, so when Nodes is non-null all four entries
                // are present.
                objcount += Nodes[0].ObjectCount();
                objcount += Nodes[1].ObjectCount();
                objcount += Nodes[2].ObjectCount();
                objcount += Nodes[3].ObjectCount();

            }

            return objcount;
        }





        /// <summary>
        /// Subdivide the Tree into four quandrants and adds children to Nodes[]
        /// </summary>
        private void Subdivide()
        {

            // Integer halving drops odd pixels: a 101 by 101 rectangle gives four 50 by 50
            // children, leaving the last column and row of the parent outside every child.
            Point half = new Point(MyRectangle.Width / 2, MyRectangle.Height / 2);
            Point center = new Point(MyRectangle.X + half.X, MyRectangle.Y + half.Y);

            Nodes = new ParticleQuadTree[4];
            Nodes[0] = new ParticleQuadTree(new Rectangle(MyRectangle.Left, MyRectangle.Top, half.X, half.Y));
            Nodes[1] = new ParticleQuadTree(new Rectangle(center.X, MyRectangle.Top, half.X, half.Y));
            Nodes[2] = new ParticleQuadTree(new Rectangle(MyRectangle.Left, center.Y, half.X, half.Y));
            Nodes[3] = new ParticleQuadTree(new Rectangle(center.X, center.Y, half.X, half.Y));

            // Reassign my existing items to the child nodes that fully contain them.
            for (int i = 0; i < MyObjects.Count; i++)
            {
                // Each object goes to the first child whose rectangle wholly contains its
                // ParticleArea; an object that straddles a split line stays in this node.
                ParticleQuadTree tree = GetDestinationTree(MyObjects[i]);
                if (tree != this)
                {
                    tree.Insert(MyObjects[i]);
                    Remove(MyObjects[i]);
                    // Remove shifts the later items down one slot, so the index steps back to
                    // examine the item that now sits at position i.
                    i--;
                }
            }
        }

        /// <summary>
        /// What subtree does the item fit into?
        /// </summary>
        private ParticleQuadTree GetDestinationTree(IParticleSystem item)
        {

            ParticleQuadTree destinationTree = this;

            // Children are tried in the order top-left, top-right, bottom-left, bottom-right;
            // returning this node means no child fully contains the item.
            Rectangle tl = Nodes[0].QuadRect;
            if (tl.Contains(item.ParticleArea))
            {
                destinationTree = Nodes[0];
            }
            else
            {
                Rectangle tr = Nodes[1].QuadRect;
                if (tr.Contains(item.ParticleArea))
                {
                    destinationTree = Nodes[1];
                }
                else
                {
                    Rectangle bl = Nodes[2].QuadRect;
                    if (bl.Contains(item.ParticleArea))
                    {
                        destinationTree = Nodes[2];
                    }
                    else
                    {
                        Rectangle br = Nodes[3].QuadRect;
                        if (br.Contains(item.ParticleArea))
                        {
                            destinationTree = Nodes[3];
                        }
                    }
                }
            }
            return destinationTree;
        }



        #endregion

        #region Public methods

        public void Clear()
        {

            // Children are cleared before being dropped, so their lists are emptied as well.
            if (Nodes != null)
            {
                Nodes[0].Clear();
                Nodes[1].Clear();
                Nodes[2].Clear();
                Nodes[3].Clear();

                Nodes = null;
            }

            if (MyObjects != null)
            {
                MyObjects.Clear();
                MyObjects = null;
            }
        }

        /// <summary>
        /// Removes a qtObject from a node assuming the qtObject is inside the root. Also
        /// deletes child nodes that hold no objects.
        /// </summary>
        /// <param name="item">a qtObject</param>
        public void Delete(IParticleSystem item)
        {

            bool didRemove = false;

            // 1. If the item is in this node, remove it
            if (MyObjects != null && MyObjects.Contains(item))
            {
                // When the item is found in this node, the children are not searched, so only the
                // first copy found is removed.
                Remove(item);
                didRemove = true;
            }

            // 2. Item is not in the parent node, so check Nodes
            if (Nodes != null && !didRemove)
            {
                Nodes[0].Delete(item);
                Nodes[1].Delete(item);
                Nodes[2].Delete(item);
                Nodes[3].Delete(item);
            }

            // 3. Remove nodes with zero qtObjects
            if (Nodes != null &&
                Nodes[0].Count == 0 &&
                Nodes[1].Count == 0 &&
                Nodes[2].Count == 0 &&
                Nodes[3].Count == 0)
            {
                Nodes[0] = null;
                Nodes[1] = null;
                Nodes[2] = null;
                Nodes[3] = null;

                Nodes = null;
            }
        }

        public bool MoveObject(IParticleSystem item)
        {
            // Delete and Insert start at the node this is called on, so call it on the root after
            // ParticleArea has changed to move the object to its new place.
            Delete(item);
            Insert(item);

            return true;
        }

        /// <summary>
        /// Finds the TreeNode that contains item
        /// </summary>
        /// <param name="item">Searching for something</param>
        /// <param name="tree">TreeNode containing the sought item</param>
        /// <returns>true if found, false if not found</returns>
        public bool FindLeaf(IParticleSystem item, ref ParticleQuadTree tree)
        {

            // Only items wholly inside this node's rectangle are searched further; an item that
            // overlaps the edge returns false.
            if (MyRectangle.Contains(item.ParticleArea))
            {
                // We are contained in the quad, so one of our leafs will do
                if (Nodes == null)
                {
                    tree = this;
                    return true;
                }
                else
                {
                    if (Nodes[0].FindLeaf(item, ref tree))
                        return true;

                    if (Nodes[1].FindLeaf(item, ref tree))
                        return true;

                    if (Nodes[2].FindLeaf(item, ref tree))
                        return true;

                    if (Nodes[3].FindLeaf(item, ref tree))
                        return true;
                }
                tree = this;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Inserts a qtObject into the QuadTre
        /// </summary>  
        /// <param name="item">The item to insert</param>
        public void Insert(IParticleSystem item)
        {

            // The item lies outside this node
            if (!MyRectangle.Intersects(item.ParticleArea))
                return;

            // A leaf keeps items until it holds MAX_OBJECTS; the eleventh insert reaches the code
            // below and triggers the split.
            if (MyObjects == null || (Nodes == null && MyObjects.Count + 1 <= MAX_OBJECTS))
            {
                Add(item);
                return;
            }
            // Subdivide needs MyObjects to be non-null, which is guaranteed here because a null
            // list was handled above.
            if (Nodes == null)
                Subdivide();

            ParticleQuadTree tree = GetDestinationTree(item);

            // Items too large or too badly placed for any child stay in this node, so inner nodes
            // can hold objects as well as leaves.
            if (tree == this)
            {
                Add(item);
            }

            else // Add the item to one of my children node.
            {
                tree.Insert(item);
            }
        } 
        public void UpdateObiects(Rectangle rect, MyGameTime time)
        {
            // When the area covers this whole node, no per-object intersection tests are needed,
            // and everything below is updated.
            if (rect.Contains(MyRectangle))
            {
                UpdateAllObiects(time);
                return;
            }
            if (rect.Intersects(MyRectangle))
            {
                if (MyObjects != null)
                {
                    for (int i = 0; i < MyObjects.Count; i++)
                    {
                        // Objects stored in an inner node can extend beyond its children, so each
                        // object is still tested against the area.
                        if (rect.Intersects(MyObjects[i].ParticleArea))
                        {
                            MyObjects[i].Update(time, true);
                        }
                    }
                }
                if (Nodes != null)
                {
                    Nodes[0].UpdateObiects(rect, time);
                    Nodes[1].UpdateObiects(rect, time);
                    Nodes[2].UpdateObiects(rect, time);
                    Nodes[3].UpdateObiects(rect, time);
                }
            }
        }
        public void UpdateAllObiects(MyGameTime time)
        {
            if (MyObjects != null)
            {
                for (int i = 0; i < MyObjects.Count; i++)
                {
                    MyObjects[i].Update(time, true);
                }
            }

            if (Nodes != null)
            {
                Nodes[0].UpdateAllObiects(time);
                Nodes[1].UpdateAllObiects(time);
                Nodes[2].UpdateAllObiects(time);
                Nodes[3].UpdateAllObiects(time);
            }
        }

        public void GetObjects(Rectangle rect, ref List<IParticleSystem> results)
        {

            // A null list is ignored rather than created, so the caller must supply the list.
            if (results != null)
            {
                // The search area covers this whole quad, so take everything in it
                if (rect.Contains(MyRectangle))
                {
                    GetAllObjects(ref results);
                    return;
                }

                if (rect.Intersects(MyRectangle))
                {
                    if (MyObjects != null)
                    {
                        for (int i = 0; i < MyObjects.Count; i++)
                        {
                            if (rect.Intersects(MyObjects[i].ParticleArea))
                            {                                
                                    results.Add(MyObjects[i]);
                                }                            
                        }
                    }
                    if (Nodes != null)
                    {
                        Nodes[0].GetObjects(rect, ref results);
                        Nodes[1].GetObjects(rect, ref results);
                        Nodes[2].GetObjects(rect, ref results);
                        Nodes[3].GetObjects(rect, ref results);
                    }
                }
            }
        }

        public void GetAllObjects(ref List<IParticleSystem> results)
        {
            if (MyObjects != null)
            {
                // This adds without any rectangle test; callers should only reach it when the
                // whole node is known to be wanted.
                results.AddRange(MyObjects);
            }

            if (Nodes != null)
            {
                Nodes[0].GetAllObjects(ref results);
                Nodes[1].GetAllObjects(ref results);
                Nodes[2].GetAllObjects(ref results);
                Nodes[3].GetAllObjects(ref results);
            }
        }

        #endregion
    }

}
