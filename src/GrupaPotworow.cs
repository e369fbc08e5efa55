/*
 * Groups creatures that share one name. Each group keeps its member list, a count per world, and
 * the death sound and icon texture key taken from the last member added. A group is built from its
 * first creature. Later creatures go through Add, which ignores any whose name differs, and
 * FindMonsterIndex finds the group in a list by exact name. SetSounds writes one death sound into
 * the members of the two supported creature types. The static AvSounds list holds the sound names
 * that FillComboBox shows, and SoundToString and StringToSound convert between those names and
 * ESoundType.
 */
#region bounds
using System.Collections.Generic;
using System.Windows.Forms;
#endregion

namespace Cleaner
{
    public class GrupaPotworow
    {
        /// <summary>
        /// Members in the order they were added; Ilos reads its count.
        /// </summary>
        public List<ICreature> ListaPotworor = new List<ICreature>();
        public string MonsterName = "";
        public int DemonWorld;
        public int NormalWorld;
        public int Ilos { get { return ListaPotworor.Count; } }
        /// <summary>
        /// Overwritten by every constructor or Add call with the newest member's sound, and set
        /// directly by SetSounds, so it reflects the last creature or the last chosen sound rather
        /// than all members.
        /// </summary>
        public ESoundType TypDzwieku;
        /// <summary>
        /// Like TypDzwieku, this holds the newest member's texture and is empty when that member is
        /// of neither supported type.
        /// </summary>
        public string TextureKey = "";
        
        public GrupaPotworow(ICreature _creature, ECurrentWorld _typ)
        {
            // The cast throws InvalidCastException if the creature does not implement IObiect.
            string nazwaCreatura = ((IObiect)_creature).Name;
            MonsterName = nazwaCreatura;
            ListaPotworor.Add(_creature);
            // A world value that is neither NormalWorld nor DemonWorld is still listed and counted in
            // Ilos but in neither world count, so NormalWorld + DemonWorld can be less than Ilos.
            if (_typ == ECurrentWorld.NormalWorld) NormalWorld++;
            if (_typ == ECurrentWorld.DemonWorld) DemonWorld++;
            TypDzwieku = GetSound(_creature);
            TextureKey = GetTexture(_creature);

            // AvSounds is static and filled only while empty, so the first group constructed fills
            // it and every later one skips this block. Until any group exists, FillComboBox adds
            // no items.
            if (AvSounds.Count == 0)
            {
                AvSounds.Add(SoundToString(ESoundType.BrakDzwieku));
                AvSounds.Add(SoundToString(ESoundType.GinieciePotwora));
                AvSounds.Add(SoundToString(ESoundType.cadaver_death));
                AvSounds.Add(SoundToString(ESoundType.crystalia_death));
                AvSounds.Add(SoundToString(ESoundType.forest_slime_death));
                AvSounds.Add(SoundToString(ESoundType.horned_devil));
                AvSounds.Add(SoundToString(ESoundType.ice_devil_death));
                AvSounds.Add(SoundToString(ESoundType.ice_mage_death));
                AvSounds.Add(SoundToString(ESoundType.miner_death));
                AvSounds.Add(SoundToString(ESoundType.mushroom_death));
                AvSounds.Add(SoundToString(ESoundType.nosep_death));
                AvSounds.Add(SoundToString(ESoundType.oozey_mucky_death));
                AvSounds.Add(SoundToString(ESoundType.pumpkin_death));
                AvSounds.Add(SoundToString(ESoundType.snow_beast_death));
                AvSounds.Add(SoundToString(ESoundType.spectre_death));
                AvSounds.Add(SoundToString(ESoundType.trees_death));
                AvSounds.Add(SoundToString(ESoundType.zucchini_death));
            }
        }

        /// <summary>
        /// String == is an ordinal, case-sensitive comparison, so "Slime" and "slime" form
        /// different groups.
        /// </summary>
        public bool TaSamaNazwa(string name)
        {
            bool wynik = false;
            if (name == MonsterName) wynik = true;
            return wynik;
        }

        /// <summary>
        /// The exact GetType check skips subclasses and other ICreature types, yet TypDzwieku is
        /// still set even if no member changed.
        /// </summary>
        public void SetSounds(ESoundType _sound)
        {
            for (int a = 0; a < ListaPotworor.Count; ++a)
            {
                if (ListaPotworor[a].GetType() == typeof(PureCreature))
                {
                    PureCreature p = (PureCreature)ListaPotworor[a];
                    p.DzwiekGiniecia = _sound;
                }
                else if (ListaPotworor[a].GetType() == typeof(NGPureCreature))
                {
                    NGPureCreature p = (NGPureCreature)ListaPotworor[a];
                    p.DzwiekGiniecia = _sound;
                }
            }
            TypDzwieku = _sound;
        }

        /// <summary>
        /// Exact runtime type is required, so a subclass of PureCreature yields BrakDzwieku. A null
        /// creature throws on GetType.
        /// </summary>
        public ESoundType GetSound(ICreature _creature)
        {
            ESoundType t = ESoundType.BrakDzwieku;
            if (_creature.GetType() == typeof(PureCreature))
            {
                PureCreature c = _creature as PureCreature;
                t = c.DzwiekGiniecia;
            }
            else if (_creature.GetType() == typeof(NGPureCreature))
            {
                NGPureCreature c = _creature as NGPureCreature;
                t = c.DzwiekGiniecia;
            }
            return t;
        }

        /// <summary>
        /// Returns an empty string for any type other than the two handled here.
        /// </summary>
        public string GetTexture(ICreature _creature)
        {
            string ta = "";
            if (_creature.GetType() == typeof(PureCreature))
            {
                PureCreature c = _creature as PureCreature;
                ta = c.GetIconTexture();
            }
            else if (_creature.GetType() == typeof(NGPureCreature))
            {
                NGPureCreature c = _creature as NGPureCreature;
                ta = c.GetIconTexture();
            }
            return ta;
        }

        /// <summary>
        /// Shared by all groups; the order of additions in the constructor is the order shown in
        /// the combo box.
        /// </summary>
        public static List<string> AvSounds = new List<string>();

        /// <summary>
        /// The default branch gives "BrakDzwieku" for any enum value not listed. Each listed value
        /// round-trips through StringToSound back to itself.
        /// </summary>
        public static string SoundToString(ESoundType _t)
        {
            switch (_t)
            {
                default: return "BrakDzwieku";
                case ESoundType.BrakDzwieku: return "BrakDzwieku"; 
                case ESoundType.GinieciePotwora: return "GinieciePotwora"; 
                case ESoundType.cadaver_death: return "cadaver_death"; 
                case ESoundType.crystalia_death: return "crystalia_death"; 
                case ESoundType.forest_slime_death: return "forest_slime_death"; 
                case ESoundType.horned_devil: return "horned_devil"; 
                case ESoundType.ice_devil_death: return "ice_devil_death"; 
                case ESoundType.ice_mage_death: return "ice_mage_death"; 
                case ESoundType.miner_death: return "miner_death"; 
                case ESoundType.mushroom_death: return "mushroom_death"; 
                case ESoundType.nosep_death: return "nosep_death"; 
                case ESoundType.oozey_mucky_death: return "oozey_mucky_death"; 
                case ESoundType.pumpkin_death: return "pumpkin_death"; 
                case ESoundType.snow_beast_death: return "snow_beast_death"; 
                case ESoundType.spectre_death: return "spectre_death"; 
                case ESoundType.trees_death: return "trees_death"; 
                case ESoundType.zucchini_death: return "zucchini_death"; 
            }
        }

        /// <summary>
        /// Matching is case-sensitive, and a null string also reaches default, so "Miner_Death" or
        /// null both give BrakDzwieku.
        /// </summary>
        public static ESoundType StringToSound(string _s)
        {
            switch (_s)
            {
                default: return ESoundType.BrakDzwieku;
                case "BrakDzwieku": return ESoundType.BrakDzwieku; 
                case "GinieciePotwora": return ESoundType.GinieciePotwora; 
                case "cadaver_death": return ESoundType.cadaver_death; 
                case "crystalia_death": return ESoundType.crystalia_death; 
                case "forest_slime_death": return ESoundType.forest_slime_death; 
                case "horned_devil": return ESoundType.horned_devil; 
                case "ice_devil_death": return ESoundType.ice_devil_death; 
                case "ice_mage_death": return ESoundType.ice_mage_death; 
                case "miner_death": return ESoundType.miner_death; 
                case "mushroom_death": return ESoundType.mushroom_death; 
                case "nosep_death": return ESoundType.nosep_death; 
                case "oozey_mucky_death": return ESoundType.oozey_mucky_death; 
                case "pumpkin_death": return ESoundType.pumpkin_death; 
                case "snow_beast_death": return ESoundType.snow_beast_death; 
                case "spectre_death": return ESoundType.spectre_death; 
                case "trees_death": return ESoundType.trees_death; 
                case "zucchini_death": return ESoundType.zucchini_death; 
            }
        }

        /// <summary>
        /// Clearing the items and the text first keeps repeated calls from duplicating entries.
        /// </summary>
        public static void FillComboBox(ComboBox _c)
        {
            _c.Items.Clear();
            _c.Text = "";
            for (int a = 0; a < AvSounds.Count; ++a)
            {
                _c.Items.Add(AvSounds[a]);
            }
           
        }

        /// <summary>
        /// A creature with another name is dropped silently and counted nowhere. For example,
        /// adding "Ghost" to the "Slime" group changes nothing, so callers should first pick the
        /// group with FindMonsterIndex.
        /// </summary>
        public void Add(ICreature _creature, ECurrentWorld _typ)
        {
            string nazwaCreatura = ((IObiect)_creature).Name;
            if (nazwaCreatura != MonsterName) return;

            ListaPotworor.Add(_creature);
            if (_typ == ECurrentWorld.NormalWorld) NormalWorld++;
            if (_typ == ECurrentWorld.DemonWorld) DemonWorld++;
            TypDzwieku = GetSound(_creature);
            TextureKey = GetTexture(_creature);
        }

        /// <summary>
        /// Returns the first matching index, or -1 for no match or an empty list. For example, with
        /// groups named "Slime" and "Ghost", a creature named "Ghost" gives 1.
        /// </summary>
        public static int FindMonsterIndex(List<GrupaPotworow> _g, ICreature _creature)
        {
            int indeks = -1;
            string nazwaCreatura = ((IObiect)_creature).Name;
            for (int a = 0; a < _g.Count; ++a)
            {
                if ( _g[a].TaSamaNazwa( nazwaCreatura) )
                {
                    indeks = a;
                    break;
                }
            }
            return indeks;
        }

    }
}
