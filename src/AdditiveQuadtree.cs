/*
 * Spatial index for IAdditive objects that files each object in the deepest node whose rectangle
 * fully contains its RectArea. A node keeps objects in a plain list until it holds MAX_OBJECTS,
 * then splits into four equal quadrants and pushes down the objects that fit wholly inside one of
 * them. Objects that straddle a split line stay in the parent. Queries and updates walk down from
 * the root, entering only nodes whose rectangle meets the query rectangle, and take a whole
 * subtree at once when the query covers it. Delete collapses a node's children once all four
 * subtrees are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public class AdditiveQuadTree
    {
        /// <summary>
        /// A leaf accepts items until its list holds this many; the next insert, the 11th, makes it
        /// subdivide.
        /// </summary>
        private const int MAX_OBJECTS = 10;

        /// <summary>
        /// Null until the first Add and again after Clear; Delete leaves an empty list in place
        /// rather than null.
        /// </summary>
        private List<IAdditive> MyObjects;
        private Rectangle MyRectangle;
        /// <summary>
        /// Null for a leaf, otherwise exactly four children ordered top-left, top-right,
        /// bottom-left, bottom-right. The child properties throw NullReferenceException on a leaf.
        /// </summary>
        private AdditiveQuadTree[] Nodes;

        public Rectangle QuadRect
        {
            get
            {
                return MyRectangle;
            }
        }

        public AdditiveQuadTree TopLeftChild
        {
            get
            {
                return Nodes[0];
            }
        }
        public AdditiveQuadTree TopRightChild
        {
            get
            {
                return Nodes[1];
            }
        }
        public AdditiveQuadTree BottomLeftChild
        {
            get
            {
                return Nodes[2];
            }
        }
        public AdditiveQuadTree BottomRightChild
        {
            get
            {
                return Nodes[3];
            }
        }
        public List<IAdditive> Objects
        {
            get
            {
                return MyObjects;
            }
        }

        public int Count
        {
            get
            {
                return ObjectCount();
            }
        }

        private void Add(IAdditive item)
        {
            if (MyObjects == null)
            {
                MyObjects = new List<IAdditive>();
            }
            MyObjects.Add(item);
        }

        private void Remove(IAdditive item)
        {
            if (MyObjects != null && MyObjects.Contains(item))
            {
                MyObjects.Remove(item);
            }
        }

        /// <summary>
        /// Adds this node's own list to the counts of all four children, recursively, so each read
        /// walks the whole subtree. Count and the collapse test in Delete both rely on it.
        /// </summary>
        private int ObjectCount()
        {
            int count = 0;
            if (MyObjects != null)
            {
                count += MyObjects.Count;
            }

            if (Nodes != null)
            {
                count += Nodes[0].ObjectCount();
                count += Nodes[1].ObjectCount();
                count += Nodes[2].ObjectCount();
                count += Nodes[3].ObjectCount();
            }
            return count;

        }


        public AdditiveQuadTree(Rectangle worldrectangle)
        {
            MyRectangle = worldrectangle;
        }

        public AdditiveQuadTree(int x, int y, int width, int height)
        {
            MyRectangle = new Rectangle(x, y, width, height);
        }

        private void Subdivide()
        {
            // Uses integer halves: a 101x101 node gives 50x50 children starting at offsets 0 and
            // 50. The last row and column then lie in no child, so anything touching them stays in
            // this node.
            Point subdivide = new Point(MyRectangle.Width / 2, MyRectangle.Height / 2);
            Point split = new Point((MyRectangle.X + subdivide.X), MyRectangle.Y + subdivide.Y);
            Nodes = new AdditiveQuadTree[4];

            Nodes[0] = new AdditiveQuadTree(new Rectangle(MyRectangle.Left, MyRectangle.Top, subdivide.X, subdivide.Y));
            Nodes[1] = new AdditiveQuadTree(new Rectangle(split.X, MyRectangle.Top, subdivide.X, subdivide.Y));
            Nodes[2] = new AdditiveQuadTree(new Rectangle(MyRectangle.Left, split.Y, subdivide.X, subdivide.Y));
            Nodes[3] = new AdditiveQuadTree(new Rectangle(split.X, split.Y, subdivide.X, subdivide.Y));

            // Re-files the existing objects into the new children; an object that fits no single
            // child stays here.
            for (int i = 0; i < MyObjects.Count; i++)
            {
                AdditiveQuadTree destTree = GetDestinationTree(MyObjects[i]);

                if (destTree != this)
                {
                    destTree.Insert(MyObjects[i]);
                    Remove(MyObjects[i]);
                    // Remove shifts the later items down one slot, so the index steps back to
                    // visit the item that moved into position i.
                    i--;
                }
            }
        }

        /// <summary>
        /// Istnieje wieksze prawdopodbienstwo sprawdzania przecieciacbyt wielu drzew,
        /// nalezaloby pomyslec nad ogolna swoboda sprawdzania
        /// wstepna realizacjaEE
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private AdditiveQuadTree GetDestinationTree(IAdditive item)
        {
            // Returns the first child, checked in top-left, top-right, bottom-left, bottom-right
            // order, whose rectangle fully contains the item's RectArea, or this node when none
            // does. Nodes must be non-null.
            AdditiveQuadTree destTree = this;

            Rectangle rect1 = Nodes[0].QuadRect;
            if (rect1.Contains(item.RectArea))
            {
                destTree = Nodes[0];
            }
            else
            {
                Rectangle rect2 = Nodes[1].QuadRect;

                if (rect2.Contains(item.RectArea))
                {
                    destTree = Nodes[1];
                }
                else
                {
                    Rectangle rect3 = Nodes[2].QuadRect;

                    if (rect3.Contains(item.RectArea))
                    {
                        destTree = Nodes[2];
                    }
                    else
                    {
                        Rectangle rect4 = Nodes[3].QuadRect;

                        if (rect4.Contains(item.RectArea))
                        {
                            destTree = Nodes[3];
                        }
                    }
                }
            }

            return destTree;
        }

        /// <summary>
        /// Wyczysc drzewo. Usun Wszystskie elementy z tego drzewa wraz z zawartoscia
        /// </summary>
        public void Clear()
        {
            // Clears the children first and then drops them, leaving this node as an empty leaf
            // that Insert can refill.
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
        /// uusnij element z drzewa
        /// </summary>
        /// <param name="item"></param>
        public void Delete(IAdditive item)
        {
            bool bFound = false;

            // Insert stores an item in one node only, so the children are searched only when the
            // item was not found here.
            if (MyObjects != null && MyObjects.Contains(item))
            {
                Remove(item);
                bFound = true;
            }
            if (Nodes != null && !bFound)
            {
                Nodes[0].Delete(item);
                Nodes[1].Delete(item);
                Nodes[2].Delete(item);
                Nodes[3].Delete(item);
            }
            // After the removal, if all four subtrees are empty this node becomes a leaf again.
            // Its own list, which may still hold items, is kept.
            if (Nodes != null && Nodes[0].Count == 0 && Nodes[1].Count == 0 && Nodes[2].Count == 0 && Nodes[3].Count == 0)
            {
                Nodes[0] = null;
                Nodes[1] = null;
                Nodes[2] = null;
                Nodes[3] = null;
                Nodes = null;
            }

        }

        /// <summary>
        /// Re-files an item whose RectArea has changed. Insert starts from this node, so if the new
        /// area no longer intersects this node's rectangle the item ends up in no node. The method
        /// always returns true.
        /// </summary>
        public bool MoveObject(IAdditive item)
        {
            Delete(item);
            Insert(item);

            return true;
        }

        /// <summary>
        /// Finds a node by geometry, not by where the item is stored. It returns the deepest node
        /// whose rectangle fully contains the item's RectArea, falling back to this node when no
        /// child does, and returns false when this node itself does not contain the item. The node
        /// found goes out through tree.
        /// </summary>
        public bool FindLeaf(IAdditive item, ref AdditiveQuadTree tree)
        {
            if (MyRectangle.Contains(item.RectArea))
            {
                if (Nodes == null)
                {
                    tree = this;
                    return true;
                }

                if (Nodes[0].FindLeaf(item, ref tree)) return true;
                if (Nodes[1].FindLeaf(item, ref tree)) return true;
                if (Nodes[2].FindLeaf(item, ref tree)) return true;
                if (Nodes[3].FindLeaf(item, ref tree)) return true;
                tree = this;
                return true;
            }
            return false;
        }

        public void Insert(IAdditive item)
        {
            // An item that does not touch this node at all is dropped without notice; one that
            // only partly overlaps is still accepted.
            if (!MyRectangle.Intersects(item.RectArea))
            {
                return;
            }

            // A node with no list takes the item directly. A leaf also takes it while it holds 9
            // or fewer, so its list grows to at most 10.
            if (MyObjects == null || (Nodes == null && MyObjects.Count + 1 <= MAX_OBJECTS))
            {
                Add(item);
                return;
            }

            if (Nodes == null)
            {
                Subdivide();
            }

            // Sprawdz czy cay obiekt moze byc skopiowany tylko do jednego wezlka
            // jesli do wiecej niz jednego wrzuc go do macierzystego.
            AdditiveQuadTree destTree = GetDestinationTree(item);

            // A straddling item stays here even when this node already holds more than
            // MAX_OBJECTS, so an inner node's list has no size limit.
            if (destTree == this)
            {
                Add(item);
            }
            else
            {
                destTree.Insert(item);
            }
        }


        /// <summary>
        /// Przekazuje kwadrat sprawdzenia przecieacia sie obiektow
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public void UpdateObiects(Rectangle rect, MyGameTime time)
        {
            // Sprawdzaj przecinanie sie kwadratow
            // jesli jest zawarty w innym

            if (rect.Contains(MyRectangle))
            {
                // The query rectangle covers this whole node, so every object in the subtree is
                // updated without testing each one.
                this.UpdateAllObiects(time);
                return;
            }

            // sprawdza czy w ogole sie przecina
            if (rect.Intersects(MyRectangle))
            {
                // wiec obiekty zapadajace sie w drzewie glownym
                if (MyObjects != null)
                {
                    for (int i = 0; i < MyObjects.Count; i++)
                    {
                        // sprawdz przecinania
                        if (rect.Intersects(MyObjects[i].RectArea))
                        {
                            // Objects held at this level straddle child boundaries, so each is
                            // tested against the query rectangle on its own before its Update is
                            // called with true.
                            MyObjects[i].Update(time, true);
                        }
                    }
                }
                // jesli jakies obiekty czy cos tam mamy w drzewie :D wespnij sie na kolejny poziom
                // i sprawdz ktore sie przecinaja, kolejny czy jakiesz
                if (Nodes != null)
                {
                    Nodes[0].UpdateObiects(rect, time);
                    Nodes[1].UpdateObiects(rect, time);
                    Nodes[2].UpdateObiects(rect, time);
                    Nodes[3].UpdateObiects(rect, time);
                }
            }
        }

        /// <summary>
        /// Calls Update(time, true) on this node's objects first, then on each child subtree in
        /// quadrant order.
        /// </summary>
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
        // zwraca liste obiektuw krore odpowiadaja temu wymogowi
        public void GetObjects(Rectangle rect, ref List<IAdditive> results)
        {
            // A null list turns the query into a no-op. Matches are appended, not replaced, so a
            // list reused across calls keeps earlier matches.
            if (results == null)
            {
                return;
            }


            //  All of this node and all children are in Range...
            if (rect.Contains(MyRectangle))
            {
                // Same shortcut as in UpdateObiects: a fully covered node contributes its whole
                // subtree without testing each RectArea.
                GetAllObjects(ref results);
                return;
            }


            // Check objects in this tree...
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
                    Nodes[0].GetObjects(rect, ref results);
                    Nodes[1].GetObjects(rect, ref results);
                    Nodes[2].GetObjects(rect, ref results);
                    Nodes[3].GetObjects(rect, ref results);
                }
            }
        }

        public void GetAllObjects(ref List<IAdditive> results)
        {
            if (MyObjects != null)
            {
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
    }
}
