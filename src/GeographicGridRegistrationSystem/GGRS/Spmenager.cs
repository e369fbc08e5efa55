/*
 * Divides a scene into square cells and files each object in every cell its bounding square
 * touches, so neighbours can be found by looking only in those cells. Setup must run first to size
 * the grid; RegisterObject fills it, GetNearby reads it and ClearBuckets empties it between
 * rounds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GeographicGridRegistrationSystem.GGRS
{
    public class Spmenager
    {
        private int SceneWidth, SceneHeight, CellSize, Cols, Rows;
        private Dictionary<int, List<GameObject>> Buckets;

        public void Setup(int scenewidth, int sceneheight, int cellsize)
        {
            // Integer division, so any leftover strip narrower than one cell gets no bucket of its own;
            // points there or outside the scene are counted in the nearest cell.
            Cols = scenewidth / cellsize;
            Rows = sceneheight / cellsize;
            Buckets = new Dictionary<int, List<GameObject>>(Cols * Rows);

            for (int i = 0; i < Cols * Rows; i++)
            {
                Buckets.Add(i, new List<GameObject>());
            }
            SceneWidth = scenewidth;
            SceneHeight = sceneheight;
            CellSize = cellsize;
        }
        /// <summary>
        /// Recreates an empty list for every cell, keeping the grid size from Setup.
        /// </summary>
        internal void ClearBuckets()
        {
            Buckets.Clear();
            for (int i = 0; i < Cols * Rows; i++)
            {
                Buckets.Add(i, new List<GameObject>());
            }
        }
        internal void RegisterObject(GameObject obj)
        {
            var ids = GetIdForObj(obj);
            foreach (var i in ids)
            {
                Buckets[i].Add(obj);
            }
        }

        /// <summary>
        /// Maps the four corners of the square around the object; cells strictly between corners
        /// are not added, so full coverage holds only while the diameter is at most CellSize.
        /// </summary>
        private List<int> GetIdForObj(GameObject obj)
        {
            List<int> buckets = new List<int>();
            Vector2 topleft = new Vector2(obj.Position.X - obj.Radius, obj.Position.Y - obj.Radius);
            Vector2 bottomright = new Vector2(obj.Position.X + obj.Radius, obj.Position.Y + obj.Radius);
            // Integer division, so this equals Cols.
            float width = SceneWidth / CellSize;
            AddBucket(topleft, width, buckets);
            AddBucket(new Vector2(bottomright.X, topleft.Y), width, buckets);
            AddBucket(new Vector2(bottomright.X, bottomright.Y), width, buckets);
            AddBucket(new Vector2(topleft.X, bottomright.Y), width, buckets);
            return buckets;
        }

        private void AddBucket(Vector2 vector, float width, List<int> buckettoaddto)
        {
            // For example, with CellSize 50 and 16 columns, the point (120, 70) maps to 2 + 1*16 =
            // 18. Columns and rows are clamped to the grid.
            int cellposition = (int)(Math.Min(Math.Max(Math.Floor(vector.X / CellSize), 0), width - 1) + Math.Min(Math.Max(Math.Floor(vector.Y / CellSize), 0), Rows - 1) * width);
            if (!buckettoaddto.Contains(cellposition))
            {
                buckettoaddto.Add(cellposition);
            }
        }

        /// <summary>
        /// Gathers every object in the cells the given one touches; an object sharing two of those
        /// cells appears twice, and a registered object finds itself.
        /// </summary>
        internal List<GameObject> GetNearby(GameObject obj)
        {
            List<GameObject> nearby = new List<GameObject>();
            var ids = GetIdForObj(obj);
            foreach (var i in ids)
            {
                nearby.AddRange(Buckets[i]);
            }
            return nearby;
        }
    }
}
