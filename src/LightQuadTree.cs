/*
 * Spatial index of lights, keyed by their RectArea. A node holds items directly until it would
 * exceed MAX_OBJECTS. It then splits into four quadrants and pushes down every item that fits
 * wholly inside one of them. Items that straddle a quadrant boundary stay in the node where they
 * stop fitting a child, so inner nodes hold items too. Queries walk only the nodes whose rectangle
 * meets the query rectangle, and they take whole subtrees without per-item tests when the query
 * covers them. Delete searches by identity and collapses children once they are all empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Cleaner
{
    public class LightQuadTree
    {
        /// <summary>
        /// A leaf holds up to this many items; the insert that would make it eleven splits the
        /// node.
        /// </summary>
        private const int MAX_OBJECTS = 10;

        public Rectangle QuadRect { get { return MyRectangle; } }
        public LightQuadTree TopLeftChild { get { return Nodes[(int)ETree.TopLeft]; } }
        public LightQuadTree TopRightChild { get { return Nodes[(int)ETree.TopRight]; } }
        public LightQuadTree BottomLeftChild { get { return Nodes[(int)ETree.BottomLeft]; } }
        public LightQuadTree BottomRightChild { get { return Nodes[(int)ETree.BottomRight]; } }

        /// <summary>
        /// Only this node's own items, not its children's. The list is null until the first item is
        /// added here and again after Clear.
        /// </summary>
        public List<ILight> Objects
        {
            get { return MyObjects; }
        }

        /// <summary>
        /// Walks the whole subtree on every read.
        /// </summary>
        public int Count
        {
            get
            {
                return ObjectCount();
            }
        }

        private List<ILight> MyObjects;

        private Rectangle MyRectangle;
        /// <summary>
        /// Null for a leaf; otherwise four children indexed by ETree.
        /// </summary>
        private LightQuadTree[] Nodes;


        public LightQuadTree(Rectangle worldrectangle)
        {
            MyRectangle = worldrectangle;
        }

        public LightQuadTree(int x, int y, int width, int height)
        {
            MyRectangle = new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// The list is created lazily, so a null MyObjects marks a node that has held nothing since
        /// it was built or cleared.
        /// </summary>
        private void Add(ILight item)
        {
            if (MyObjects == null)
            {
                MyObjects = new List<ILight>();
            }
            MyObjects.Add(item);
        }

        private void Remove(ILight item)
        {
            if (MyObjects != null)
            {
                if (MyObjects.Contains(item))
                    MyObjects.Remove(item);
            }

        }

        private int ObjectCount()
        {
            int count = 0;
            if (MyObjects != null)
            {
                count += MyObjects.Count;
            }

            if (Nodes != null)
            {
                count += Nodes[(int)ETree.TopLeft].ObjectCount();
                count += Nodes[(int)ETree.TopRight].ObjectCount();
                count += Nodes[(int)ETree.BottomLeft].ObjectCount();
                count += Nodes[(int)ETree.BottomRight].ObjectCount();
            }
            return count;
        }

        /// <summary>
        /// Halving uses integer division. A 100 x 60 node at (0,0) gets 50 x 30 children at (0,0),
        /// (50,0), (0,30) and (50,30). With an odd width such as 101, the children still cover only
        /// 100 columns, so an area touching the last column fits no child and stays in this node.
        /// </summary>
        private void Subdivide()
        {
            Point size = new Point(MyRectangle.Width / 2, MyRectangle.Height / 2);
            Point mid = new Point(MyRectangle.X + size.X, MyRectangle.Y + size.Y);
            Nodes = new LightQuadTree[4];

            Nodes[(int)ETree.TopLeft] = new LightQuadTree(new Rectangle(MyRectangle.Left, MyRectangle.Top, size.X, size.Y));
            Nodes[(int)ETree.TopRight] = new LightQuadTree(new Rectangle(mid.X, MyRectangle.Top, size.X, size.Y));
            Nodes[(int)ETree.BottomLeft] = new LightQuadTree(new Rectangle(MyRectangle.Left, mid.Y, size.X, size.Y));
            Nodes[(int)ETree.BottomRight] = new LightQuadTree(new Rectangle(mid.X, mid.Y, size.X, size.Y));

            // Called only from Insert once this node's list is full, so MyObjects is non-null
            // here.
            for (int i = 0; i < MyObjects.Count; i++)
            {
                LightQuadTree destTree = GetDestinationTree(MyObjects[i]);
                if (destTree != this)
                {
                    // Each child is new and empty, so its Insert stores the item directly without
                    // splitting again.
                    destTree.Insert(MyObjects[i]);
                    Remove(MyObjects[i]);
                    // Removing shifts the next item into slot i, so i is stepped back to test that
                    // item instead of skipping it.
                    i--;
                }
            }
        }

        /// <summary>
        /// Requires Nodes to be set. Children are tried in a fixed order and the first whose
        /// rectangle wholly contains the area wins. If none does, the item belongs to this node.
        /// </summary>
        private LightQuadTree GetDestinationTree(ILight item)
        {
            LightQuadTree destTree = this;
            Rectangle TopLeft = Nodes[(int)ETree.TopLeft].QuadRect;
            if (TopLeft.Contains(item.RectArea))
            {
                destTree = Nodes[(int)ETree.TopLeft];
            }
            else
            {
                Rectangle TopRight = Nodes[(int)ETree.TopRight].QuadRect;
                if (TopRight.Contains(item.RectArea))
                {
                    destTree = Nodes[(int)ETree.TopRight];
                }
                else
                {
                    Rectangle BottomLeft = Nodes[(int)ETree.BottomLeft].QuadRect;
                    if (BottomLeft.Contains(item.RectArea))
                    {
                        destTree = Nodes[(int)ETree.BottomLeft];
                    }
                    else
                    {
                        Rectangle BottomRight = Nodes[(int)ETree.BottomRight].QuadRect;
                        if (BottomRight.Contains(item.RectArea))
                        {
                            destTree = Nodes[(int)ETree.BottomRight];
                        }
                    }
                }
            }
            return destTree;
        }

        /// <summary>
        /// Empties the subtree and makes this node an empty leaf again. Its rectangle is kept, so
        /// the tree can be refilled.
        /// </summary>
        public void Clear()
        {
            if (Nodes != null)
            {
                Nodes[(int)ETree.TopLeft].Clear();
                Nodes[(int)ETree.TopRight].Clear();
                Nodes[(int)ETree.BottomLeft].Clear();
                Nodes[(int)ETree.BottomRight].Clear();
                Nodes = null;
            }

            if (MyObjects != null)
            {
                MyObjects.Clear();
                MyObjects = null;
            }
        }

        /// <summary>
        /// The item is looked up by equality, not by its area, so it is found even after RectArea
        /// has changed. Child subtrees are searched only if this node did not hold the item.
        /// </summary>
        public void Delete(ILight item)
        {
            bool Erase = false;
            if (MyObjects != null)
            {
                if (MyObjects.Contains(item))
                {
                    Remove(item);
                    Erase = true;
                }
            }

            if (Nodes != null && !Erase)
            {
                Nodes[(int)ETree.TopLeft].Delete(item);
                Nodes[(int)ETree.TopRight].Delete(item);
                Nodes[(int)ETree.BottomLeft].Delete(item);
                Nodes[(int)ETree.BottomRight].Delete(item);
            }

            // Collapses the children when everything below them is empty, even if this node still
            // holds items of its own. A later overflow splits it again.
            if (Nodes != null)
            {
                if (Nodes[(int)ETree.TopLeft].Count == 0 &&
                    Nodes[(int)ETree.TopRight].Count == 0 &&
                    Nodes[(int)ETree.BottomLeft].Count == 0 &&
                    Nodes[(int)ETree.BottomRight].Count == 0)
                {
                    Nodes[(int)ETree.TopLeft] = null;
                    Nodes[(int)ETree.TopRight] = null;
                    Nodes[(int)ETree.BottomLeft] = null;
                    Nodes[(int)ETree.BottomRight] = null;
                    Nodes = null;
                }
            }
        }

        /// <summary>
        /// Works after the item's area has changed, because Delete does not use the area. If the
        /// new area misses this node's rectangle, Insert drops the item and it is no longer in the
        /// tree. The result is true either way.
        /// </summary>
        public bool MoveObject(ILight item)
        {
            Delete(item);
            Insert(item);
            return true;
        }

        /// <summary>
        /// Returns false and leaves tree unchanged when this node does not wholly contain the area.
        /// Otherwise it sets tree to the deepest node, trying the children in order, whose
        /// rectangle wholly contains the area.
        /// </summary>
        public bool FindLeaf(ILight item, ref LightQuadTree tree)
        {
            if (MyRectangle.Contains(item.RectArea))
            {
                if (Nodes == null)
                {
                    tree = this;
                    return true;
                }
                else
                {
                    if (!Nodes[(int)ETree.TopLeft].FindLeaf(item, ref tree))
                        if (!Nodes[(int)ETree.TopRight].FindLeaf(item, ref tree))
                            if (!Nodes[(int)ETree.BottomLeft].FindLeaf(item, ref tree))
                                if (!Nodes[(int)ETree.BottomRight].FindLeaf(item, ref tree))
                                    tree = this;
                    // Also reached when the area fits no single child. In that case tree is this
                    // node, which holds the area.
                    return true;
                }
            }
            return false;
        }

        public void Insert(ILight item)
        {
            // Areas that miss this node are ignored, so an item lying wholly outside the root is
            // never stored.
            if (!MyRectangle.Intersects(item.RectArea))
            {
                return;
            }

            // A node with no list takes the first item unconditionally. A leaf keeps taking items
            // while it will hold at most MAX_OBJECTS. For example, with 10 items held, 10 + 1 = 11
            // fails the test and the node splits.
            if (MyObjects == null || (Nodes == null && MyObjects.Count + 1 <= MAX_OBJECTS))
            {
                Add(item);
                return;
            }

            if (Nodes == null)
                Subdivide();
            LightQuadTree destTree = GetDestinationTree(item);
            // An area that crosses a quadrant boundary stays here, so a node with children can
            // hold more than MAX_OBJECTS items.
            if (destTree == this)
            {
                Add(item);
                return;
            }
            destTree.Insert(item);
        }

        /// <summary>
        /// If rect covers this node, everything below it is updated without testing areas.
        /// Otherwise only items whose area meets rect are updated, and children are visited only
        /// when rect meets this node.
        /// </summary>
        public void UpdateObiects(Rectangle rect, MyGameTime time)
        {
            if (rect.Contains(MyRectangle))
            {
                UpdateAllObiects(time);
                return;
            }
            else
            {
                if (rect.Intersects(MyRectangle))
                {
                    if (MyObjects != null)
                    {
                        for (int i = 0; i < MyObjects.Count; i++)
                        {
                            if (rect.Intersects(MyObjects[i].RectArea))
                            {
                                MyObjects[i].Update(time, true);
                            }
                        }
                    }

                    if (Nodes != null)
                    {
                        Nodes[(int)ETree.TopLeft].UpdateObiects(rect, time);
                        Nodes[(int)ETree.TopRight].UpdateObiects(rect, time);
                        Nodes[(int)ETree.BottomLeft].UpdateObiects(rect, time);
                        Nodes[(int)ETree.BottomRight].UpdateObiects(rect, time);
                    }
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
                Nodes[(int)ETree.TopLeft].UpdateAllObiects(time);
                Nodes[(int)ETree.TopRight].UpdateAllObiects(time);
                Nodes[(int)ETree.BottomLeft].UpdateAllObiects(time);
                Nodes[(int)ETree.BottomRight].UpdateAllObiects(time);
            }
        }

        /// <summary>
        /// Matching items are appended to results, which is never cleared first, and a null results
        /// makes the call do nothing. Each Insert stores an item in a single node, so an item
        /// inserted once is reported at most once.
        /// </summary>
        public void GetObjects(Rectangle rect, ref List<ILight> results)
        {
            if (results != null)
            {
                if (rect.Contains(MyRectangle))
                {
                    GetAllObjects(ref results);
                    return;
                }
                else
                {
                    if (rect.Intersects(MyRectangle))
                    {
                        if (MyObjects != null)
                        {
                            for (int i = 0; i < MyObjects.Count; i++)
                            {
                                if (rect.Intersects(MyObjects[i].RectArea))
                                {
                                    results.Add(MyObjects[i]);
                                }
                            }
                        }

                        if (Nodes != null)
                        {
                            Nodes[(int)ETree.TopLeft].GetObjects(rect, ref results);
                            Nodes[(int)ETree.TopRight].GetObjects(rect, ref results);
                            Nodes[(int)ETree.BottomLeft].GetObjects(rect, ref results);
                            Nodes[(int)ETree.BottomRight].GetObjects(rect, ref results);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike GetObjects, this method does not check results for null.
        /// </summary>
        public void GetAllObjects(ref List<ILight> results)
        {
            if (MyObjects != null)
            {
                results.AddRange(MyObjects);
            }
            if (Nodes != null)
            {
                Nodes[(int)ETree.TopLeft].GetAllObjects(ref results);
                Nodes[(int)ETree.TopRight].GetAllObjects(ref results);
                Nodes[(int)ETree.BottomLeft].GetAllObjects(ref results);
                Nodes[(int)ETree.BottomRight].GetAllObjects(ref results);
            }
        }

    }
}
