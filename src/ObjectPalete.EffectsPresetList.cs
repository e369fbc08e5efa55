/*
 * Fills the effects list with thirty preset entries, each a label followed by a key string, after
 * ClearList(EfList) runs. The keys repeat across labels: Effects.fog_01 appears six times and
 * Effects.fire_01 four times. Only the label text tells the entries apart.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Cleaner
{
    partial class ObjectPalete : Form
    {
        private void EfLoad_r_n()
        {
            ClearList(EfList);

            // Prefixes such as Menu:, Screen:, TimeScreen:, Point: and TimePoint: are part of the
            // label string itself. Any code matching on these labels must include them exactly.
            AddListViewItem(EfList, "Menu: Screen lawa", "Effects.fire_01");
            AddListViewItem(EfList, "TimeScreen: Efekt sniegu", "Effects.fire_01");
            AddListViewItem(EfList, "Menu: Point dym", "Effects.fog_01");
            AddListViewItem(EfList, "TimePoint: Dymc", "Effects.fog_01");
            AddListViewItem(EfList, "Screen: Liście brzozy", "Effects.l_04");
            AddListViewItem(EfList, "Screen: Śnieg1", "Particles.snieg.png_3");
            AddListViewItem(EfList, "Screen: Śnieg2", "Particles.snow2.png_4");
            AddListViewItem(EfList, "Screen: Śnieg3", "Particles.snow3.png_5");
            AddListViewItem(EfList, "Screen: Śnieg4", "Particles.snow4.png_6");
            AddListViewItem(EfList, "Screen: Bańki lecące w dół i wybuchające", "Particles.bubble1");
            AddListViewItem(EfList, "Screen: Liście grabu", "Effects.l_03");
            AddListViewItem(EfList, "Screen: Liście debu", "Effects.l_8");
            AddListViewItem(EfList, "Screen: Liście klonu", "Effects.l_01");
            AddListViewItem(EfList, "Screen: Wiatr w lewo", "Particles.wind");
            AddListViewItem(EfList, "Screen: Deszcz1", "Particles.rain4.png_0");
            AddListViewItem(EfList, "Screen: Deszcz2", "Particles.rain3.png_1");
            AddListViewItem(EfList, "Point: Iskry1", "Effects.fire_01");
            AddListViewItem(EfList, "Point: Iskry2", "Effects.fire_01");
            AddListViewItem(EfList, "Point: Dym szeroki", "Effects.fog_01");
            AddListViewItem(EfList, "Point: Dym zwykły", "Effects.fog_01");
            AddListViewItem(EfList, "Point: Dym z ciasta", "Effects.fog_01");
            AddListViewItem(EfList, "Point: Kropla spadająca", "Particles.rain4.png_4");
            AddListViewItem(EfList, "Point: Bańki unoszące się w górę", "Particles.bubble1");
            AddListViewItem(EfList, "Point: Miejscowa mgła", "Particles.wind");
            AddListViewItem(EfList, "Point: Śnieg z chmury1", "Particles.snow5.png_6");
            AddListViewItem(EfList, "Point: Śnieg z chmury2", "Particles.snieg.png_9");
            AddListViewItem(EfList, "Point: Dym rozchodzący się na boki powoli – efekt mgły", "Particles.wind3");
            AddListViewItem(EfList, "Point: Dym unoszący się powoli do góry – efekt mgły", "Particles.wind3");
            // This label differs from TimePoint: Dymc by one letter, and both are added as
            // separate entries with the same key.
            AddListViewItem(EfList, "TimePoint: Dym", "Effects.fog_01");
            // The only label without a colon prefix.
            AddListViewItem(EfList, "Explosion Particle", "Particles.wind4");
        }

    }
}
