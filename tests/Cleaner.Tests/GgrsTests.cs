/*
 * Checks the spatial grid manager: Setup sizes a scene split into square cells, RegisterObject
 * places an object in each cell its corners fall in, GetNearby returns what shares a cell with the
 * queried object, and ClearBuckets empties every cell while the grid stays set up.
 */
using GeographicGridRegistrationSystem.GGRS;
using Microsoft.Xna.Framework;
using Xunit;

namespace Cleaner.Tests
{
    public class GgrsTests
    {
        private static GameObject At(float x, float y, float r)
        {
            return new GameObject { Position = new Vector2(x, y), Radius = r };
        }

        [Fact]
        public void RegisteredObjectsAreFoundNearbyUntilTheBucketsAreCleared()
        {
            Spmenager grid = new Spmenager();
            // A scene of 800 by 600 in cells of 50. Here a spans 110..130 by 60..80, which is the
            // same cell as b at (130, 80), while far lies many cells away.
            grid.Setup(800, 600, 50);
            GameObject a = At(120, 70, 10);
            GameObject b = At(130, 80, 5);
            GameObject far = At(700, 500, 5);
            grid.RegisterObject(a);
            grid.RegisterObject(far);

            Assert.Contains(a, grid.GetNearby(b));
            Assert.DoesNotContain(far, grid.GetNearby(b));

            // After clearing, nothing registered remains, so even a is no longer returned.
            grid.ClearBuckets();
            Assert.Empty(grid.GetNearby(b));
        }

        [Fact]
        public void AnObjectOnACellBorderIsInEveryCellItsCornersTouch()
        {
            Spmenager grid = new Spmenager();
            grid.Setup(200, 200, 50);
            // Its bounds of 40..60 on both axes straddle the cell lines at 50, so each query below
            // lies in a different one of the four cells. The query at (175, 175) is in a cell the
            // object does not reach.
            GameObject border = At(50, 50, 10);
            grid.RegisterObject(border);

            Assert.Contains(border, grid.GetNearby(At(25, 25, 1)));
            Assert.Contains(border, grid.GetNearby(At(75, 25, 1)));
            Assert.Contains(border, grid.GetNearby(At(25, 75, 1)));
            Assert.Contains(border, grid.GetNearby(At(75, 75, 1)));
            Assert.Empty(grid.GetNearby(At(175, 175, 1)));
        }

        [Fact]
        public void AnObjectOverTheSceneEdgeIsInTheEdgeCellsOnly()
        {
            Spmenager grid = new Spmenager();
            // The height of 220 is not a multiple of the cell size 50. Here left spans -5..15 in
            // x, past the scene's left edge, and is expected only in the first column.
            grid.Setup(200, 220, 50);
            GameObject left = At(5, 75, 10);
            GameObject low = At(25, 210, 5);
            grid.RegisterObject(left);
            grid.RegisterObject(low);

            Assert.Contains(left, grid.GetNearby(At(25, 75, 1)));
            Assert.DoesNotContain(left, grid.GetNearby(At(175, 25, 1)));
            // low spans 205..215, below the row ending at 200, and is expected to be found from
            // the query at (25, 175).
            Assert.Contains(low, grid.GetNearby(At(25, 175, 1)));
        }
    }
}
