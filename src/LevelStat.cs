/*
 * Counts the objects in the level or scene being edited and writes a Polish report into the
 * RichTextBox. The counts are taken once, in the constructor, from the static EditorControl state.
 * The parameterless CalculateStatistic clears the text and AllElements, then picks the worlds to
 * count. The per-world overload appends one block of counts for each world and adds its total to
 * AllElements.
 */
using System.Windows.Forms;

namespace Cleaner
{
    public partial class LevelStat : Form
    {
        /// <summary>
        /// Running total across every world counted since the last parameterless CalculateStatistic
        /// call; it is printed only for two-world levels.
        /// </summary>
        int AllElements = 0;
        public LevelStat()
        {
            InitializeComponent();

            CalculateStatistic();
        }

        public void CalculateStatistic()
        {
            SceneObiects ob = null;

            this.St.Text = "";
            AllElements = 0;

            // If the edited element is neither a level nor a scene, the text stays empty.
            if (EditorControl.EditedElement == EEditedElement.Level)
            {
                if (EditorControl.EditedLevel.LevelType == ELevelType.OneWorld)
                {
                    this.St.Text += "Statystyki Levelu: \n\n";

                    ob = EditorControl.EditedLevel.MyObiects; this.CalculateStatistic(ob);
                }
                else if (EditorControl.EditedLevel.LevelType == ELevelType.TwoWorld)
                {
                    this.St.Text += "Statystyki Levelu NORMAL: \n\n";

                    // For a two-world level, LevelWorlds[0] is reported as NORMAL and
                    // LevelWorlds[1] as DEMON. With 10 and 5 objects, AllElements ends at 15 and
                    // that grand total is appended after both blocks.
                    ob = EditorControl.EditedLevel.LevelWorlds[0]; this.CalculateStatistic(ob);

                    this.St.Text += "Statystyki Levelu DEMON: \n\n";

                    ob = EditorControl.EditedLevel.LevelWorlds[1]; this.CalculateStatistic(ob);

                    St.Text += "Wszytskie elementy: " + AllElements.ToString();

                }
            }
            else if (EditorControl.EditedElement == EEditedElement.SceneObiects)
            {
                ob = EditorControl.EditedObiects;

                St.Text += "Statystyki SCENY: \n\n";
                
                CalculateStatistic(ob);
            }

        }

        /// <summary>
        /// Can be called directly, but it then appends to the existing text and adds to AllElements
        /// without resetting either.
        /// </summary>
        public void CalculateStatistic(SceneObiects ob)
        {
            int ParalaxObiects = 0;
            int AdditiveObiects = 0;
            int MyTileObiect = 0;
            int MyPureTileObiect = 0;

            int Particle = 0;
            int ScreenParticle = 0;

            int Creatures = 0;
            int Switchers = 0;
            int ControlObiects = 0;
            int StaticControlObiects = 0;
            int LightsObiects = 0;
            int AllOb = 0;

            // A null world adds nothing, neither a text block nor a count.
            if (ob == null) return;

            // Counts the non-null cells of the UnitX by UnitY tile grid. If the grid is missing or
            // smaller than those bounds, the exception stops the loop, and the cells already
            // counted are kept.
            try
            {
                for (int i = 0; i < ob.UnitX; i++)
                {
                    for (int j = 0; j < ob.UnitY; j++)
                    {
                        if (ob.TileObiects[i, j] != null) MyTileObiect += 1;
                    }
                }
            }
            catch { }

            try
            {
                for (int i = 0; i < ob.UnitX; i++)
                {
                    for (int j = 0; j < ob.UnitY; j++)
                    {
                        if (ob.PureTileObiects[i, j] != null) MyPureTileObiect += 1;
                    }
                }
            }
            catch { }

            // Sums the Count of every BgQuadTree entry; unlike the tile loops, this block and the
            // list counts below have no try.
            for (int i = 0; i < ob.BgQuadTree.Length; i++)
            {
                ParalaxObiects = ParalaxObiects + ob.BgQuadTree[i].Count;

            }

            AdditiveObiects = AdditiveObiects + ob.AdditiveObiects.Count;
            
            Particle = Particle + ob.ParticleObiects.Count;
            ScreenParticle = ScreenParticle + ob.ScreenParticleObiects.Count;

            Creatures = Creatures + ob.Creatures.Count;
            Switchers = Switchers + ob.Switchers.Count;
            ControlObiects = ControlObiects + ob.ControlObiects.Count;
            StaticControlObiects = StaticControlObiects + ob.StaticControlObiects.Count;
            LightsObiects = LightsObiects + ob.LightsObiects.Count;
            // Per-world total of all eleven categories, for example 4 tiles, 2 pure tiles and 3
            // creatures with everything else at zero gives 9.
            AllOb = MyTileObiect + MyPureTileObiect + ParalaxObiects + AdditiveObiects + Particle + ScreenParticle + Creatures + Switchers + ControlObiects + StaticControlObiects + LightsObiects;

            AllElements = AllElements + AllOb;
            

            // The report lines follow a fixed order, which is not the order the values are counted
            // in.
            this.St.Text = this.St.Text + "Ilość: Tile: " + MyTileObiect.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: PureTile: " + MyPureTileObiect.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Obiekty Paralax: " + ParalaxObiects.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Dodatków: " + AdditiveObiects.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Particli: " + Particle.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Particli Pełnoekranowych: " + ScreenParticle.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Obiektów Przełączających: " + Switchers.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Kontrol Obiekt: " + ControlObiects.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Statycznych Kontrol Obiektów: " + StaticControlObiects.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Potworów: " + Creatures.ToString() + "\n";
            this.St.Text = this.St.Text + "Ilość: Świateł: " + LightsObiects.ToString() + "\n\n";
            this.St.Text = this.St.Text + "Całkowita ilośc Obiektów: " + AllOb.ToString() + "\n\n";
            

            
        }
    }
}
