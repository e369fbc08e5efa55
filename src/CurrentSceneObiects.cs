/*
 * Per-category lists of the objects active in the current scene, together with the SceneObiects
 * collection and the player they belong to. Update walks every list in a fixed order and ends with
 * the special objects. OptimalizedUpdate walks the background, creature, switch, control and bolt
 * lists itself. It hands tiles, additive objects, point and screen particles and lights to
 * SceneObiects methods instead of iterating the lists here. The constructor creates every list, so
 * none is null afterwards.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
    public class CurrentSceneObiects
    {
        /// <summary>
        /// These public lists are filled from outside. Each loop below reads Count on every pass,
        /// so an item appended during a loop is updated in the same pass.
        /// </summary>
        public List<IBackGround> BgObiects;
        public List<IPureTile> PureTileObiects;
        public List<ITile> TileObiects;
        public List<IParticleSystem> ParticleObiects;
        public List<IParticleSystem> ScreenParticlesObiects;
        public List<ICreature> CreaturesObiects;
        public List<ISwitch> SwitchersObiects;
        public List<IBolt> BoltsObiects;
        public List<IControlObiect> ControlObiects;
        public List<IAdditive> AdditiveObiects;
        public List<ILight> LightsObiects;

        public SceneObiects _SceneObiects;

        public Player MyPlayer;

        /// <summary>
        /// Every object receives Update(time, true). Within one call, additive objects run before
        /// creatures, and lights run after all particles.
        /// </summary>
        public void Update(MyGameTime time)
        {
            for (int i = 0; i < BgObiects.Count; i++)
            {
                BgObiects[i].Update(time, true);
            }
            for (int i = 0; i < PureTileObiects.Count; i++)
            {
                PureTileObiects[i].Update(time, true);
            }
            for (int i = 0; i < TileObiects.Count; i++)
            {
                TileObiects[i].Update(time, true);
            }

            for (int i = 0; i < AdditiveObiects.Count; i++)
            {
                AdditiveObiects[i].Update(time, true);
            }


            for (int i = 0; i < CreaturesObiects.Count; i++)
            {
                CreaturesObiects[i].Update(time, true);
            }

            for (int i = 0; i < SwitchersObiects.Count; i++)
            {
                SwitchersObiects[i].Update(time, true);
            }

            for (int i = 0; i < ControlObiects.Count; i++)
            {
                ControlObiects[i].Update(time, true);
            }

            for (int i = 0; i < BoltsObiects.Count; i++)
            {
                BoltsObiects[i].Update(time, true);
            }

            for (int i = 0; i < ParticleObiects.Count; i++)
            {
                ParticleObiects[i].Update(time, true);
            }
            for (int i = 0; i < ScreenParticlesObiects.Count; i++)
            {
                ScreenParticlesObiects[i].Update(time, true);
            }
            for (int i = 0; i < LightsObiects.Count; i++)
            {
                LightsObiects[i].Update(time, true);
            }
            // Special objects come last in this path, after the lights.
            _SceneObiects.UpdateSpecialObiects(time);
        }


        /// <summary>
        /// Only the background list is walked directly before the SceneObiects calls. The tile,
        /// additive, particle and light lists of this class are not read at all here.
        /// </summary>
        public void OptimalizedUpdate(MyGameTime time)
        {
            for (int i = 0; i < BgObiects.Count; i++)
            {
                BgObiects[i].Update(time, true);
            }
            _SceneObiects.UpdateBgAdditive(time);
            _SceneObiects.UpdatePureTile(time);
            _SceneObiects.UpdateTile(time);
            _SceneObiects.UpdateAdditive(time);


            for (int i = 0; i < CreaturesObiects.Count; i++)
            {
                CreaturesObiects[i].Update(time, true);
            }

            for (int i = 0; i < SwitchersObiects.Count; i++)
            {
                SwitchersObiects[i].Update(time, true);
            }

            for (int i = 0; i < ControlObiects.Count; i++)
            {
                ControlObiects[i].Update(time, true);
            }

            for (int i = 0; i < BoltsObiects.Count; i++)
            {
                BoltsObiects[i].Update(time, true);
            }

            _SceneObiects.UpdatePointParticle(time);
            // Unlike Update, this path updates special objects before screen particles and lights.
            _SceneObiects.UpdateSpecialObiects(time);
            _SceneObiects.UpdateScreenParticle(time);
            _SceneObiects.UpdateLight(time);
        }

        /// <summary>
        /// Empties every list but keeps _SceneObiects and MyPlayer, so the same instance can be
        /// refilled.
        /// </summary>
        public void Clear()
        {
            BgObiects.Clear();
            PureTileObiects.Clear();
            TileObiects.Clear();
            ParticleObiects.Clear();
            ScreenParticlesObiects.Clear();
            CreaturesObiects.Clear();
            SwitchersObiects.Clear();
            BoltsObiects.Clear();
            ControlObiects.Clear();
            AdditiveObiects.Clear();
            LightsObiects.Clear();
        }

        public CurrentSceneObiects(SceneObiects _Obiects , Player _Player)
        {
            BgObiects = new List<IBackGround>();
            PureTileObiects = new List<IPureTile>();
            TileObiects = new List<ITile>();
            ParticleObiects = new List<IParticleSystem>();
            ScreenParticlesObiects = new List<IParticleSystem>();
            CreaturesObiects = new List<ICreature>();
            SwitchersObiects = new List<ISwitch>();
            BoltsObiects = new List<IBolt>();
            ControlObiects = new List<IControlObiect>();
            AdditiveObiects = new List<IAdditive>();
            LightsObiects = new List<ILight>();
            // Stored as given with no null check, and both update paths dereference _SceneObiects.
            _SceneObiects = _Obiects;
            MyPlayer = _Player;
        }
    }
}
