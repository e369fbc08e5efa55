/*
 * Keeps drawable components in a fixed number of sub-layers, each a list indexed by the
 * component's MiniLayer value, and draws them layer by layer from index 0 upward, so higher layers
 * appear on top.
 */
using System.Collections.Generic;

namespace Cleaner
{
    public class MiniLayer
    {
        public List<IDrawAbleComponent>[] Component;

        private int selecteedlayer;

        public int Count { get { return Component.Length; } }
        public int TotalObiects
        {
            get
            {
                int highest = 0;
                for (int i = 0; i < Component.Length; i++)
                {
                    highest += Component[i].Count;
                }
                return highest;
            }
        }
        public int SelectedLayer
        {
            get { return selecteedlayer; }
            set
            {
                selecteedlayer = value;
                if (selecteedlayer < 0)
                {
                    selecteedlayer = 0;
                }
                // Clamped to 0..Count-1: with 4 layers, 7 becomes 3 and -2 becomes 0. With no
                // layers the result is -1.
                if (selecteedlayer > Count - 1)
                {
                    selecteedlayer = Count - 1;
                }
            }
        }

        public void Clear()
        {
            for (int i = 0; i < Component.Length; i++)
            {
                // Empties each layer but keeps the layer count.
                Component[i].Clear();
            }
        }

        public void Draw(MyGameTime time)
        {
            for (int i = 0; i < Component.Length; i++)
            {
                for (int z = 0; z < Component[i].Count; z++)
                {
                    Component[i][z].Draw(time);
                }
            }
        }

        public void AddComponent(IDrawAbleComponent _Component)
        {
            // The component's MiniLayer value must be below the layer count, or indexing throws.
            Component[(int)_Component.MiniLayer].Add(_Component);
        }


        public MiniLayer(int _LayerCount)
        {

            Component = new List<IDrawAbleComponent>[_LayerCount];
            for (int i = 0; i < Component.Length; i++)
            {
                Component[i] = new List<IDrawAbleComponent>();
            }
        }

    }
}
