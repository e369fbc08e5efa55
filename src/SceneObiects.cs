/*
 * Holds every object of one level scene and moves it between storage, the set visible to the
 * camera each frame, and a binary save format. Objects enter through AddObiect, which routes on
 * the Group string to a tile grid indexed by cell, to a quad tree built over QuadWorld, or to a
 * plain list; RemoveObiect routes the same way. Each frame the Get methods gather what meets the
 * camera rectangle into a CurrentSceneObiects, dropping dead list entries and updating off-screen
 * ones, while the Update methods advance what lies in view. SaveData and RetriveData must stay in
 * step field for field, and the Created flags decide which optional sections exist. The main
 * constructor or RetriveData must run first, since those are where the containers the other
 * methods read are allocated.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Cleaner
{
	/// <summary>
	/// The game's own binary format is produced by SaveData and read by RetriveData through
	/// IGameSerializable. The parameterless constructor allocates nothing but SpecialObiects, so it
	/// is only usable when RetriveData follows it.
	/// </summary>
	[Serializable]
	public class SceneObiects : IObiect, IGameSerializable
	{
        /// <summary>
        /// Defaults to 4 and is exposed through ObID; it is the first value SaveData writes.
        /// </summary>
        public short obid = 4;
        int Version = 1;

		public const string ThisObiectGroup = "GameControlServices";
		public const string ThisClassName = "SceneObiects";
		public const int ThisID = 2;
        /// <summary>
        /// Version byte that SaveData writes second. RetriveData branches on the stored value: 1
        /// shifts the background layers up by one, and 3 or more adds the three shader values at
        /// the end of the record.
        /// </summary>
        byte ver = 3;



        /// <summary>
        /// Set together by MoveObiect; no method in this class reads them, so acting on the request
        /// is left to whoever polls these fields.
        /// </summary>
        public bool MoveOb = false;
        public IObiect ObiectToMove;
        /// <summary>
        /// Filled by objects whose group is SpecialObiect and advanced by UpdateSpecialObiects.
        /// This list is not written by SaveData, nor touched by Restart or the Clear methods, so
        /// its contents do not survive a save and load.
        /// </summary>
        public List<IControlObiect> SpecialObiects = new List<IControlObiect>();

		#region INTERFACE
        /// <summary>
        /// Backing field for QuadWorld: World grown by QuadTreesOffset on every side. Every quad
        /// tree in the class is constructed over this rectangle, and it is saved and loaded
        /// directly rather than recomputed.
        /// </summary>
        public Rectangle quadWorld;


        public string Group
        {
            get { return ThisObiectGroup; }
        }
        public string ClassName
        {
            get { return ThisClassName; }
        }
        public int ID
        {
            get { return ThisID; }
        }
        public string Name
        {
            get;
            set;
        }
        public Color LightColor
        {
            get;
            set;
        }
        /// <summary>
        /// Copied from the camera in the constructor; UnitX, UnitY and QuadWorld are derived from
        /// it there.
        /// </summary>
        public Rectangle World
        {
            get;
            set;
        }
        /// <summary>
        /// Number of grid columns, World.Width divided by UnitSettings.WorldUnitWidth with integer
        /// division, so any partial column at the right edge is dropped. Both tile arrays are sized
        /// by it, and every grid loop and clamp uses it as the upper bound.
        /// </summary>
        public int UnitX
        {
            get;
            set;
        }
        public int UnitY
        {
            get;
            set;
        }
        /// <summary>
        /// Margin added on each side of World to form QuadWorld; the constructor sets 1800 and
        /// RetriveData restores the saved value.
        /// </summary>
        public int QuadTreesOffset
        {
            get;
            set;
        }
        public Rectangle QuadWorld
        {
            get { return quadWorld; }
            set { quadWorld = value; }
        }

        /// <summary>
        /// FOR SAVING
        /// </summary>

        public IBackGround OBackground
        {
            get;
            set;
        }

        /// <summary>
        /// Each Created flag tells whether its container was allocated. Methods test the flag
        /// before touching that container, and SaveData writes all five flags ahead of the sections
        /// they guard so RetriveData knows which optional lists follow.
        /// </summary>
        public bool isPureTileCreated
        {
            get;
            set;
        }

        public bool isTileCreated
        {
            get;
            set;
        }

        public bool IsParticleCreated
        {
            get;
            set;
        }

        public bool IsScreenParticleCreated
        {
            get;
            set;
        }

        
        public bool IsAdditiveCreated
        {
            get;
            set;
        }

        

        /// <summary>
        /// Returns the scene to its starting state. Bolts are not reset but marked dead and
        /// discarded, while creatures, switchers, hidden control objects and the static control
        /// tree are each asked to reset their own elements.
        /// </summary>
        public void Restart()
        {
            for (int i = 0; i < Bolts.Count; i++)
            {
                // Marking IsAlive false before clearing means any other holder of a bolt reference
                // sees it as dead.
                Bolts[i].IsAlive = false;
            }
            Bolts.Clear();
            for (int i = 0; i < Creatures.Count; i++)
            {
                Creatures[i].RestartElement();
            }
            for (int i = 0; i < Switchers.Count; i++)
            {
                Switchers[i].RestartElement();
            }
            for (int i = 0; i < ControlObiects.Count; i++)
            {
                ControlObiects[i].RestartElement();
            }
            StaticControlObiects.RestartAllObiect();
        }
		#endregion

		/// <summary>
		/// SERIALIZER
		/// </summary>

		#region SERIALIZER

        public short ObID { get { return obid; } set { obid = value; } }
        /// <summary>
        /// Whatever this holds is what SaveData writes; the version branches in RetriveData use the
        /// value read from the stream, held in a local, not this property.
        /// </summary>
        public byte Ver
        {
            get { return ver; }
            set { ver = value; }
        }

		 /// <summary>
		 /// Writes the whole scene in a fixed order that RetriveData reads back step for step;
		 /// adding, removing or reordering a write here without the matching read there shifts
		 /// every later field.
		 /// </summary>
		 public void SaveData(SerializerWriter w)
		 {
			 // ObID and Ver lead the record, but RetriveData begins by reading the version byte,
			 // so its caller must already have consumed ObID.
			 w.Write(ObID);
			 w.Write(Ver);

             w.Write(LightColor);
             w.Write(World);
             w.Write(UnitX);
             w.Write(UnitY);
             w.Write(QuadTreesOffset);
             w.Write(quadWorld);

             // The five flags go out before the optional sections so the reader can tell which of
             // them are present.
             w.Write(isPureTileCreated);
             w.Write(isTileCreated);
             w.Write(IsParticleCreated);
             w.Write(IsAdditiveCreated);
             w.Write(IsScreenParticleCreated);

            //BACKGROUND


            w.SerializeClass<BackGround>((BackGround)OBackground, w);
            
            //LIGHTS
            var LightList = new List<ILight>();
            // Lights are held in a quad tree, so they are flattened into a list for writing;
            // RetriveData rebuilds the tree by inserting them one by one.
            LightsObiects.GetAllObjects(ref LightList);
            w.SerializeList<List<ILight>>(LightList, w);
            LightList = null;



            //ADDITIVES
            List<IAdditive> lista;
            // Written only when the flag is set; since the flag was saved above, the reader skips
            // the same section.
            if(IsAdditiveCreated)
            {
                lista = new List<IAdditive>();
                AdditiveObiects.GetAllObjects(ref lista);
                w.SerializeList<List<IAdditive>>(lista, w);
                lista = null;
            }

            // All four background layer trees are written, one list each in index order, with no
            // flag guarding them; stored version 1 records hold only three such lists, which
            // RetriveData accounts for.
            for (int i = 0; i < BgQuadTree.Length; i++)
            {
                lista = new List<IAdditive>();
                BgQuadTree[i].GetAllObjects(ref lista);
                w.SerializeList<List<IAdditive>>(lista, w);
                lista = null;
            }


            //PARTICLES
            List<IParticleSystem> particleList;
            if(IsParticleCreated)
            {
                particleList = new List<IParticleSystem>();
                ParticleObiects.GetAllObjects(ref particleList);
                w.SerializeList<List<IParticleSystem>>(particleList, w);
                particleList = null;
            }

            //TILES
            List<IPureTile> pureTilelist;
            // Only occupied cells whose tile is active are saved, scanned row by row, so an
            // inactive tile is absent after a load.
            if(isPureTileCreated)
            {
                pureTilelist = new List<IPureTile>();
                for (int y = 0; y < UnitY; y++)
                {
                    for (int x = 0; x < UnitX; x++)
                    {
                        if (PureTileObiects[x, y] != null)
                        {
                            if (PureTileObiects[x, y].IsActive) { pureTilelist.Add(PureTileObiects[x, y]); }
                        }
                    }
                } 

                w.SerializeList<List<IPureTile>>(pureTilelist, w);
                pureTilelist = null;
            }
            List<ITile> tilelist;
            if(isTileCreated)
            {
                tilelist = new List<ITile>();
                for (int y = 0; y < UnitY; y++)
                {
                    for (int x = 0; x < UnitX; x++)
                    {
                        if (TileObiects[x, y] != null)
                        {
                            if (TileObiects[x, y].IsActive) { tilelist.Add(TileObiects[x, y]); }
                        }
                    }
                } 

                w.SerializeList<List<ITile>>(tilelist, w);
                tilelist = null;
            }

            // Screen particles are kept in a plain list, so it is written as it stands.
            if(IsScreenParticleCreated)
            {
                w.SerializeList<List<IParticleSystem>>(ScreenParticleObiects, w);
            }

            w.SerializeList<List<ICreature>>(Creatures, w);
            w.SerializeList<List<ISwitch>>(Switchers, w);

            // Visible control objects are pulled out of the STOQT tree and written as one list,
            // followed by the hidden ones from ControlObiects as a second list.
            var stolist = new List<IControlObiect>();
            StaticControlObiects.GetAllObjects(ref stolist);
            w.SerializeList<List<IControlObiect>>(stolist, w);
            w.SerializeList<List<IControlObiect>>(ControlObiects, w);
            w.SerializeList<List<IInteraction>>(InteractionObiects, w);
            // The three shader values close the record; RetriveData reads them only for stored
            // versions 3 and up.
            w.Write(BgShader);
            w.Write(Lumination);
            w.Write(Lightness);
         }
		 /// <summary>
		 /// Rebuilds the scene from a record written by SaveData, replacing every container it
		 /// reads. Each quad tree is created anew over the loaded QuadWorld, so QuadWorld must be
		 /// read before any tree is built, as it is here.
		 /// </summary>
		 public void RetriveData(SerializerReader r)
		 {
			 // This local, not the Ver field, drives the version branches below.
			 byte ver = r.ReadByte();
             LightColor = r.ReadColor();
             World = r.ReadRectangle();
             UnitX = r.ReadInt();
             UnitY = r.ReadInt();
             QuadTreesOffset = r.ReadInt();
             quadWorld = r.ReadRectangle();

             // Read in the same order SaveData wrote them; they decide which optional sections are
             // read next and which containers are allocated.
             isPureTileCreated = r.ReadBool();
             isTileCreated = r.ReadBool();
             IsParticleCreated = r.ReadBool();
             IsAdditiveCreated = r.ReadBool();
             IsScreenParticleCreated = r.ReadBool();

            //BACKGROUND
            OBackground = r.DeserializeClass<BackGround>(r);

            //LIGHTS
            var lightlist = r.DeserializeList<List<ILight>>(r);
            // A fresh tree over the loaded QuadWorld; inserting each light places it again, since
            // the saved list carries no tree structure.
            LightsObiects = new LightQuadTree(this.QuadWorld);
            for (int i = 0; i < lightlist.Count; i++)
            {
                LightsObiects.Insert(lightlist[i]);
            } 


            //ADDITIVES
            List<IAdditive> lista;
            if(IsAdditiveCreated)
            {
                lista = r.DeserializeList<List<IAdditive>>(r);
                AdditiveObiects = new AdditiveQuadTree(QuadWorld);
                for (int i = 0; i < lista.Count; i++)
                {
                    AdditiveObiects.Insert(lista[i]);
                } 
                lista = null;
            }

            // Four fresh layer trees are created whatever the version, so slots that receive no
            // saved list still exist and are empty.
            BgQuadTree = new AdditiveQuadTree[4];
            for (int i = 0; i < BgQuadTree.Length; i++)
			{
                BgQuadTree[i] = new AdditiveQuadTree(QuadWorld);
			}
            

            // Version 1 records hold three background lists. Tree 0 stays empty and each
            // additive's SceneLayer is raised by one before insertion: an additive stored with
            // layer 0 in the first list lands in tree 1 with SceneLayer 1, matching the index
            // AddBgAdditive and RemoveBgAdditive later use.
            if(ver==1)
            {
                for (int i = 1; i < BgQuadTree.Length; i++)
                {
                    lista = r.DeserializeList<List<IAdditive>>(r);
                    for (int j = 0; j < lista.Count; j++)
                    {
                        lista[j].SceneLayer = lista[j].SceneLayer + 1;
                        BgQuadTree[i].Insert(lista[j]);
                    } 
                    lista = null;
                } 


            }
            else
            {
                // Version 2 and later store four lists, one per tree, and they go back into the
                // same index without change.
                for (int i = 0; i < BgQuadTree.Length; i++)
                {
                    lista = r.DeserializeList<List<IAdditive>>(r);
                    for (int j = 0; j < lista.Count; j++)
                    {
                        BgQuadTree[i].Insert(lista[j]);
                    } 
                    lista = null;
                } 

            } 


            

            //PARTICLES
            List<IParticleSystem> particleList;
            if(IsParticleCreated)
            {
                particleList = r.DeserializeList<List<IParticleSystem>>(r);
                ParticleObiects = new ParticleQuadTree(QuadWorld);
                for (int i = 0; i < particleList.Count; i++)
                {
                    ParticleObiects.Insert(particleList[i]);
                } 
            }

            //TILES
            List<IPureTile> pureTilelist;
            if(isPureTileCreated)
            {
                pureTilelist = r.DeserializeList<List<IPureTile>>(r);
                // The grid is allocated before the tiles are added because AddObiect routes them
                // through AddTile, which writes into it by cell; that step also needs the flag
                // read above to be true, or the tile is skipped.
                PureTileObiects = new IPureTile[UnitX, UnitY];
                for (int i = 0; i < pureTilelist.Count; i++)
                {
                    // A loaded object whose Group is not Tiles is routed elsewhere by AddObiect,
                    // or ignored when no case matches.
                    AddObiect((IObiect)pureTilelist[i]);
                } 
            }
            List<ITile> tilelist;
            if(isTileCreated)
            {
                tilelist = r.DeserializeList<List<ITile>>(r);
                TileObiects = new ITile[UnitX, UnitY];
                for (int i = 0; i < tilelist.Count; i++)
                {
                    AddObiect((IObiect)tilelist[i]);
                } 
            }
            if(IsScreenParticleCreated)
            {
                ScreenParticleObiects = r.DeserializeList<List<IParticleSystem>>(r);
            }

            Creatures = r.DeserializeList<List<ICreature>>(r);
            Switchers = r.DeserializeList<List<ISwitch>>(r);

            // All saved visible control objects go straight into the new STOQT without checking
            // IsHiden, and the hidden ones become the ControlObiects list directly.
            var stoList = r.DeserializeList<List<IControlObiect>>(r);
            StaticControlObiects = new STOQT(this.QuadWorld);
            for (int i = 0; i < stoList.Count; i++)
            {
                StaticControlObiects.Insert(stoList[i]);
            }
            ControlObiects = r.DeserializeList<List<IControlObiect>>(r);

            InteractionObiects = r.DeserializeList<List<IInteraction>>(r);
            // Bolts are not part of the record, so a loaded scene starts with none.
            Bolts = new List<IBolt>();
            // Stored versions below 3 end before these values, so BgShader, Lumination and
            // Lightness keep what they held before the load, false and zero on a new object.
            if (ver >= 3)
            {
                BgShader = r.ReadBool();
                Lumination = r.ReadFloat();
                Lightness = r.ReadFloat();
            }
         }

		#endregion


        /// <summary>
        /// Routes an object by its Group string to the matching Add method. An unknown group, or a
        /// matching group whose container was never created, leaves the scene unchanged, while an
        /// object whose type does not fit the cast for its group throws InvalidCastException.
        /// </summary>
        public void AddObiect(IObiect _Obiect)
        {
            switch (_Obiect.Group)
            {
                case "BackGround":
                    OBackground = (IBackGround)_Obiect;
                    break;
                case "Tiles":
                    AddTile(_Obiect);
                    break;
                case "Additive":
                    AddAdditive(_Obiect);
                    break;
                case "Particle":
                    AddParticle(_Obiect);
                    break;
                case "Creatures":
                    AddCreature(_Obiect);
                    break;
                case "Switchers":
                    AddSwitcher(_Obiect);
                    break;
                case "Bolts":
                    AddBolt(_Obiect);
                    break;
                case "ControlObiects":
                    AddControlObiect(_Obiect);
                    break;
                case "Effect":
                    AddLight(_Obiect);
                    break;
                case "BgAdditive":
                    AddBgAdditive(_Obiect);
                    break;
                case "SpecialObiect":
                    AddSpecialObiect(_Obiect);
                    break;
                default:
                    break;
            }
        }
		#region PUBLIC_FUNCTIONS

        public SceneObiects()
        {
        }

        /// <summary>
        /// Builds an empty scene for the camera's world. The flags choose which optional containers
        /// exist; creatures, switchers, bolts, hidden control objects, interactions, lights, the
        /// four background trees and the static control tree are created unconditionally.
        /// </summary>
        public SceneObiects(SceneCamera _Camera, bool _CreatePureTile, bool _CreateTile, bool _CreateAdditive, bool _CreatedParticle, bool _CreateScreenParticle)
        {
            World = _Camera.World;
            // Integer division: a world 1000 wide with a unit width of 64 gives 15 columns, and
            // the leftover 40 units have no cells.
            UnitX = World.Width / UnitSettings.WorldUnitWidth;
            UnitY = World.Height / UnitSettings.WorldUnitHeight;
            QuadTreesOffset = 1800;
            // Example: a World at (0,0) sized 1000 by 600 gives a QuadWorld at (-1800,-1800) sized
            // 4600 by 4200.
            QuadWorld = new Rectangle(World.X - QuadTreesOffset, World.Y - QuadTreesOffset, World.Width + 2 * QuadTreesOffset, World.Height + 2 * QuadTreesOffset);
            // Opaque dark grey ambient light, each channel 30 of 255.
            LightColor = Color.FromNonPremultiplied(30, 30, 30, 255);

            isPureTileCreated = _CreatePureTile;
            if(isPureTileCreated)
            {
                PureTileObiects = new IPureTile[UnitX, UnitY];
            }

            isTileCreated = _CreateTile;
            if(isTileCreated)
            {
                TileObiects = new ITile[UnitX, UnitY];
            }

            IsAdditiveCreated = _CreateAdditive;
            if(IsAdditiveCreated)
            {
                AdditiveObiects = new AdditiveQuadTree(QuadWorld);
            }
            StaticControlObiects = new STOQT(QuadWorld);
            IsParticleCreated = _CreatedParticle;
            if(IsParticleCreated)
            {
                ParticleObiects = new ParticleQuadTree(QuadWorld);
            }

            IsScreenParticleCreated = _CreateScreenParticle;
            if(_CreateScreenParticle)
            {
                ScreenParticleObiects = new List<IParticleSystem>();
            }

            Creatures = new List<ICreature>();
            Switchers = new List<ISwitch>();
            Bolts = new List<IBolt>();
            ControlObiects = new List<IControlObiect>();

            LightsObiects = new LightQuadTree(QuadWorld);
            
            BgQuadTree = new AdditiveQuadTree[4];
            for (int i = 0; i < BgQuadTree.Length; i++)
            {
                BgQuadTree[i] = new AdditiveQuadTree(QuadWorld);
            }
            InteractionObiects = new List<IInteraction>();
        }
        /// <summary>
        /// One shared tile handed out by GetTile for cells with no tile of their own. Its Collision
        /// and Position are overwritten on every such call, so a caller must read them before
        /// asking for another empty cell.
        /// </summary>
        public Tile EmptyTile;
        
        /// <summary>
        /// Returns the tile at a cell index, with out-of-grid cells reported as impassable and
        /// empty cells as passable, both through EmptyTile. It returns null when no tile grid was
        /// created.
        /// </summary>
        public Tile GetTile(int x, int y)
        {
            if(isTileCreated)
            {
                if (x >= UnitX || x < 0 || y >= UnitY || y < 0)
                {
                    if(EmptyTile == null)
                    {
                        EmptyTile = new Tile(ECollisionType.Impassable);
                    }
                    EmptyTile.Collision = ECollisionType.Impassable;
                    // The position is the cell's origin plus the tile centre, also for cells
                    // outside the grid: x = -1 gives X = -AbTile.Width + AbTile.TileCenter.X.
                    EmptyTile.Position = new Vector2((x * AbTile.Width) + AbTile.TileCenter.X, (y * AbTile.Height) + AbTile.TileCenter.Y);
                    return EmptyTile;
                }
                else
                {
                    if (TileObiects[x, y] != null)
                    {
                        // The stored ITile is cast to Tile, so an ITile of another class throws
                        // InvalidCastException here.
                        return (Tile)TileObiects[x, y];
                    }

                    if (EmptyTile == null)
                    {
                        EmptyTile = new Tile(ECollisionType.Passable);
                    }

                    EmptyTile.Collision = ECollisionType.Passable;
                    EmptyTile.Position = new Vector2((x * AbTile.Width) + AbTile.TileCenter.X, (y * AbTile.Height) + AbTile.TileCenter.Y);
                    return EmptyTile;
                }
            }
            return null;
        }
        #region ADD_OBIECT

        /// <summary>
        /// Places a tile into its grid by position; objects of another group, other class names, or
        /// a grid that was never created are ignored.
        /// </summary>
        public void AddTile(IObiect _Obiect)
        {
            if (_Obiect.Group == "Tiles")
            {
                switch (_Obiect.ClassName)
                {
                    case "PureTile":
                        if (isPureTileCreated)
                        {
                            var DPos = ((IPureTile)_Obiect).Position;
                            Vector2 Conv = UnitSettings.ConvertToPureTileUnit(DPos, UnitX, UnitY);
                            // The cell is the floored quotient of the converted position by the
                            // tile size: with a width of 64, a converted X of 130 gives
                            // floor(2.03) = 2. A converted position outside the grid makes the
                            // array access throw IndexOutOfRangeException.
                            int x = (int)Math.Floor(Conv.X / (PureTile.Width));
                            int y = (int)Math.Floor(Conv.Y / (PureTile.Height));
                            ((IPureTile)_Obiect).Position = Conv;
                            // Any tile already in that cell is replaced without notice.
                            PureTileObiects[x, y] = (IPureTile)_Obiect;
                        }
                        break;
                    case "Tile":
                        if (isTileCreated)
                        {
                            var Pos = ((ITile)_Obiect).Position;
                            Vector2 Conv = UnitSettings.ConvertToPureTileUnit(Pos, UnitX, UnitY);
                            int x = (int)Math.Floor(Conv.X / (AbTile.Width));
                            int y = (int)Math.Floor(Conv.Y / (AbTile.Height));
                            ((ITile)_Obiect).Position = Conv;
                            TileObiects[x, y] = (ITile)_Obiect;
                        }

                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Replaces any earlier background; only one is held.
        /// </summary>
        public void AddBackground(IBackGround _Background)
        {
            OBackground = _Background;
        }
        public void AddAdditive(IObiect _Obiect)
        {
            if(IsAdditiveCreated)
            {
                AdditiveObiects.Insert((IAdditive)_Obiect);    
            }
        }
        /// <summary>
        /// The additive's SceneLayer picks the tree, so it must be 0 to 3 or the array access
        /// throws IndexOutOfRangeException.
        /// </summary>
        public void AddBgAdditive(IObiect _Obiect)
        {
            BgQuadTree[((IAdditive)_Obiect).SceneLayer].Insert((IAdditive)_Obiect);
        }
        public void AddSpecialObiect(IObiect _Obiect)
        {
            SpecialObiects.Add((IControlObiect)_Obiect);
        }
        /// <summary>
        /// Point particles go to the quad tree and screen particles to the plain list, each only
        /// when its container exists; other class names are ignored.
        /// </summary>
        public void AddParticle(IObiect _Obiect)
        {
            switch (_Obiect.ClassName)
            {
                case "PointParticle":
                    if(IsParticleCreated)
                    {
                        ParticleObiects.Insert((IParticleSystem)_Obiect);             
                    }
                    break;
                case "ScreenParticle":
                    if(IsScreenParticleCreated)
                    {
                        ScreenParticleObiects.Add((IParticleSystem)_Obiect);   
                    }
                    break;
                default:
                    break;
            }
        }
        public void AddCreature(IObiect _Obiect)
        {
            Creatures.Add((ICreature)_Obiect);
        }
        public void AddSwitcher(IObiect _Obiect)
        {
            Switchers.Add((ISwitch)_Obiect);
        }
        public void AddBolt(IObiect _Obiect)
        {
            Bolts.Add((IBolt)_Obiect);
        }
        /// <summary>
        /// Hidden control objects live in the plain list, which is scanned and updated every frame;
        /// visible ones go into the STOQT tree, which is queried by area. RemoveControlObiect makes
        /// the same split, so IsHiden must not change while the object is in the scene.
        /// </summary>
        public void AddControlObiect(IObiect _Obiect)
        {
            if (((IControlObiect)_Obiect).IsHiden)
            {
                ControlObiects.Add((IControlObiect)_Obiect);
            }
            else
            {
                StaticControlObiects.Insert((IControlObiect)_Obiect);
            }
        }
        public void AddLight(IObiect _Obiect)
        {
            LightsObiects.Insert((ILight)_Obiect);
        }
        #endregion
        #region GET_OBIECT
        /// <summary>
        /// Fills the caller's per-frame collections with what lies in the camera rectangle. The
        /// lists are appended to, not cleared, so the caller must empty them between frames or
        /// objects repeat. Besides gathering, the creature, switcher, bolt and control passes drop
        /// dead entries and update some off-screen objects.
        /// </summary>
        public void GetSceneObiects(ref CurrentSceneObiects _SceneObiects, MyGameTime time)
        {
            Rectangle CameraRect = Camera.VirtualCamera;

            if(isPureTileCreated)
            {
                GetPureTile(ref _SceneObiects.PureTileObiects, CameraRect);
            }
            if(isTileCreated)
            {
                GetTile(ref _SceneObiects.TileObiects, CameraRect);
            }
            if(OBackground != null)
            {
                GetBackGround(ref _SceneObiects.BgObiects);
            }
            if(IsParticleCreated)
            {
                GetPatricle(ref _SceneObiects.ParticleObiects, CameraRect);
            }
            if(IsScreenParticleCreated)
            {
                GetScreenParticle(ref _SceneObiects.ScreenParticlesObiects);
            }
            if(IsAdditiveCreated)
            {
                GetAdditives(ref _SceneObiects.AdditiveObiects, CameraRect);
            }

            GetLights(ref _SceneObiects.LightsObiects, CameraRect);

            GetCreatures(ref _SceneObiects.CreaturesObiects, CameraRect, time);
            GetSwitchers(ref _SceneObiects.SwitchersObiects, CameraRect, time);
            GetBolts(ref _SceneObiects.BoltsObiects, CameraRect, time);
            GetControlObiects( ref _SceneObiects.ControlObiects , CameraRect, time);
            // Back-reference so whoever consumes the collected set can reach this scene.
            _SceneObiects._SceneObiects = this;
        }
        /// <summary>
        /// A reduced gather that skips tiles, particles, additives and lights, collecting only the
        /// background and the list-held objects; the list passes still prune dead entries and
        /// update off-screen objects.
        /// </summary>
        public void GetOptimalizedSceneObiects(ref CurrentSceneObiects _SceneObiects,  MyGameTime time)
        {
            Rectangle CameraRect = Camera.VirtualCamera;
            if (OBackground != null)
            {
                GetBackGround(ref _SceneObiects.BgObiects);
            }
            GetCreatures(ref _SceneObiects.CreaturesObiects, CameraRect, time);
            GetSwitchers(ref _SceneObiects.SwitchersObiects, CameraRect, time);
            GetBolts(ref _SceneObiects.BoltsObiects, CameraRect, time);
            GetControlObiects( ref _SceneObiects.ControlObiects , CameraRect, time);
            _SceneObiects._SceneObiects = this;
        }
        /// <summary>
        /// Collects occupied cells overlapping the camera. The rectangle edges are turned into cell
        /// indices and clamped into the grid; if the camera lies wholly outside it, the start
        /// passes the end and nothing is added. Cell size comes from AbTile here too.
        /// </summary>
        public void GetPureTile(ref List<IPureTile> _PureTiles, Rectangle _Camera)
        {
            // Floor, not truncation, so negative coordinates round down: with a tile width of 64,
            // a Left of -50 gives -1, then clamped to 0.
            int LeftSide = (int)Math.Floor((float)_Camera.Left / (AbTile.Width));
            int RightSide = (int)Math.Floor((float)_Camera.Right / (AbTile.Width));
            int UpSide = (int)Math.Floor((float)_Camera.Top / (AbTile.Height));
            int DownSide = (int)Math.Floor((float)_Camera.Bottom / (AbTile.Height));

            if (LeftSide < 0) LeftSide = 0;
            if (UpSide < 0) UpSide = 0;
            // Right and Bottom are included in the loops, so the last clamp is to UnitX - 1 or
            // UnitY - 1 to keep the index inside the array.
            if (DownSide >= UnitY) DownSide = UnitY - 1;
            if (RightSide >= UnitX) RightSide = UnitX - 1;

            for (int y = UpSide; y <= DownSide; y++)
            {
                for (int x = LeftSide; x <= RightSide; x++)
                {
                    if (PureTileObiects[x, y] != null)
                    {
                        _PureTiles.Add(PureTileObiects[x, y]);
                    }
                }
            }
        }
        public void GetTile(ref List<ITile> _Tiles, Rectangle _Camera)
        {
            int LeftSide = (int)Math.Floor((float)_Camera.Left / (AbTile.Width));
            int RightSide = (int)Math.Floor((float)_Camera.Right / (AbTile.Width));
            int UpSide = (int)Math.Floor((float)_Camera.Top / (AbTile.Height));
            int DownSide = (int)Math.Floor((float)_Camera.Bottom / (AbTile.Height));

            if (LeftSide < 0) LeftSide = 0;
            if (UpSide < 0) UpSide = 0;
            if (DownSide >= UnitY) DownSide = UnitY - 1;
            if (RightSide >= UnitX) RightSide = UnitX - 1;

            for (int y = UpSide; y <= DownSide; y++)
            {
                for (int x = LeftSide; x <= RightSide; x++)
                {
                    if (TileObiects[x, y] != null)
                    {
                        _Tiles.Add(TileObiects[x, y]);
                    }
                }
            }
        }
        public void GetBackGround(ref List<IBackGround> _Bg)
        {
            // Adds the single background; GetSceneObiects calls this only when one is set.
            _Bg.Add(OBackground);
        }
        public void GetPatricle(ref List<IParticleSystem> _Particles, Rectangle _Camera)
        {
            ParticleObiects.GetObjects(_Camera, ref _Particles);
        }
        public void GetScreenParticle(ref List<IParticleSystem> _Particles)
        {
            _Particles.AddRange(ScreenParticleObiects);
        }
        public void GetAdditives(ref List<IAdditive> _Additives, Rectangle _Camera)
        {
            AdditiveObiects.GetObjects(_Camera, ref _Additives);
        }
        /// <summary>
        /// Adds nothing when lighting is off in the Scene, leaving the lights out of the frame.
        /// </summary>
        public void GetLights(ref List<ILight> _Lights, Rectangle _Camera)
        {
            if(Scene.IsLightEnabled)
            {
                LightsObiects.GetObjects(_Camera, ref _Lights);    
            }
        }
        /// <summary>
        /// Collects live creatures within a widened camera area and removes dead ones. Hidden
        /// creatures outside that area still get Update with false, so they keep running
        /// off-screen; visible creatures outside it are left idle.
        /// </summary>
        public void GetCreatures(ref List<ICreature> _Obiect, Rectangle _Camera, MyGameTime time)
        {
            // The camera grows by 400 on every side: a camera at (100,100) sized 800 by 600
            // becomes (-300,-300) sized 1600 by 1400.
            Rectangle camrec = new Rectangle(_Camera.X - 400, _Camera.Y - 400, _Camera.Width + 800, _Camera.Height + 800);
            for (int i = 0; i < Creatures.Count; i++)
            {
                if(Creatures[i].IsAlive)
                {
                    //moze byc ukryta i poza polem gry
                    if (Creatures[i].IsHiden)
                    {
                        Rectangle DetectZone = Creatures[i].RectArea;
                        
                        if (DetectZone.Intersects(camrec))
                        {
                            _Obiect.Add(Creatures[i]);
                        }
                        else
                        {
                            Creatures[i].Update(time, false);
                        }

                    }
                    else
                    {
                        if (Creatures[i].RectArea.Intersects(camrec))
                        {
                            _Obiect.Add(Creatures[i]);
                        }

                    }

                }
                else
                {
                    // Removing at i shifts the next entry into slot i, so i is stepped back to
                    // test it on the next pass instead of skipping it.
                    Creatures.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Same pattern as for creatures but against the bare camera rectangle, and every live
        /// off-screen switcher is updated with false.
        /// </summary>
        public void GetSwitchers(ref List<ISwitch> _Obiect, Rectangle _Camera, MyGameTime time)
        {
            for (int i = 0; i < Switchers.Count; i++)
            {
                if(Switchers[i].IsAlive)
                {
                    if(Switchers[i].RectArea.Intersects(_Camera))
                    {
                        _Obiect.Add(Switchers[i]);
                    }
                    else
                    {
                        Switchers[i].Update(time, false);
                    }
                }
                else
                {
                    Switchers.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Bolts follow the switcher pattern: visible ones are collected, off-screen ones updated
        /// with false, dead ones removed here, which is the only place bolts leave the list apart
        /// from Restart.
        /// </summary>
        public void GetBolts(ref List<IBolt> _Obiect, Rectangle _Camera, MyGameTime time)
        {
            for (int i = 0; i < Bolts.Count; i++)
            {
                if(Bolts[i].IsAlive)
                {
                    if(Bolts[i].RectArea.Intersects(_Camera))
                    {
                        _Obiect.Add(Bolts[i]);
                    }
                    else
                    {
                        Bolts[i].Update(time, false);
                    }
                }
                else
                {
                    Bolts.RemoveAt(i);
                    i--;
                }
            }
        }
        /// <summary>
        /// Visible control objects come from the STOQT tree query; hidden ones are tested one by
        /// one against the camera, and dead hidden ones are removed.
        /// </summary>
        public void GetControlObiects(ref List<IControlObiect> _Obiect, Rectangle _Camera, MyGameTime time)
        {
            StaticControlObiects.GetObjects(_Camera, ref _Obiect);

            for (int i = 0; i < ControlObiects.Count; i++)
            {
                if(ControlObiects[i].IsAlive)
                {
                    if(ControlObiects[i].RectArea.Intersects(_Camera))
                    {
                        _Obiect.Add(ControlObiects[i]);
                    }
                    else
                    {
                        ControlObiects[i].Update(time, false);
                    }
                }
                else
                {
                    ControlObiects.RemoveAt(i);
                    i--;
                }
            }
             
        }
        
        #endregion
        #region UPDATE

        /// <summary>
        /// Updates, with true, only the pure tiles in cells under the camera, using the same
        /// clamped index range as GetPureTile; tiles elsewhere are not advanced.
        /// </summary>
        public void UpdatePureTile(MyGameTime time)
        {
            if(isPureTileCreated)
            {
                Rectangle CameraRect = Camera.VirtualCamera;
                int LeftSide = (int)Math.Floor((float)CameraRect.Left / (AbTile.Width));
                int RightSide = (int)Math.Floor((float)CameraRect.Right / (AbTile.Width));
                int UpSide = (int)Math.Floor((float)CameraRect.Top / (AbTile.Height));
                int DownSide = (int)Math.Floor((float)CameraRect.Bottom / (AbTile.Height));

                if (LeftSide < 0) LeftSide = 0;
                if (UpSide < 0) UpSide = 0;
                if (DownSide >= UnitY) DownSide = UnitY - 1;
                if (RightSide >= UnitX) RightSide = UnitX - 1;


                for (int y = UpSide; y <= DownSide; y++)
                {
                    for (int x = LeftSide; x <= RightSide; x++)
                    {
                        if (PureTileObiects[x, y] != null)
                        {
                            PureTileObiects[x, y].Update(time, true);
                        }
                    }
                }
            }


        } 
        /// <summary>
        /// Same cell range and update rule as UpdatePureTile, applied to the tile grid.
        /// </summary>
        public void UpdateTile(MyGameTime time)
        {
            if(isTileCreated)
            {
                Rectangle CameraRect = Camera.VirtualCamera;
                int LeftSide = (int)Math.Floor((float)CameraRect.Left / (AbTile.Width));
                int RightSide = (int)Math.Floor((float)CameraRect.Right / (AbTile.Width));
                int UpSide = (int)Math.Floor((float)CameraRect.Top / (AbTile.Height));
                int DownSide = (int)Math.Floor((float)CameraRect.Bottom / (AbTile.Height));

                if (LeftSide < 0) LeftSide = 0;
                if (UpSide < 0) UpSide = 0;
                if (DownSide >= UnitY) DownSide = UnitY - 1;
                if (RightSide >= UnitX) RightSide = UnitX - 1;


                for (int y = UpSide; y <= DownSide; y++)
                {
                    for (int x = LeftSide; x <= RightSide; x++)
                    {
                        if (TileObiects[x, y] != null)
                        {
                            TileObiects[x, y].Update(time, true);
                        }
                    }
                }
            }
        }
        public void UpdateAdditive(MyGameTime time)
        {
            if(IsAdditiveCreated)
            {
                Rectangle CameraRect = Camera.VirtualCamera;
                AdditiveObiects.UpdateObiects(CameraRect, time);
            }
        }
        /// <summary>
        /// Each of the four background trees is updated against its own camera rectangle from
        /// Camera.BgCamera, so that array needs at least four entries.
        /// </summary>
        public void UpdateBgAdditive(MyGameTime time)
        {
            for (int i = 0; i < 4; i++)
            {
                BgQuadTree[i].UpdateObiects(Camera.BgCamera[i], time);
            }
        }
        public void UpdatePointParticle(MyGameTime time)
        {
            if(IsParticleCreated)
            {
                Rectangle CameraRect = Camera.VirtualCamera;
                ParticleObiects.UpdateObiects(CameraRect, time);
            }
        }
        /// <summary>
        /// Every screen particle system is updated with true regardless of the camera.
        /// </summary>
        public void UpdateScreenParticle(MyGameTime time)
        {
            if(IsScreenParticleCreated)
            {
                Rectangle CameraRect = Camera.VirtualCamera;
                for (int i = 0; i < ScreenParticleObiects.Count; i++)
                {
                    ScreenParticleObiects[i].Update(time, true);
                }
            }
        }
        public void UpdateLight(MyGameTime time)
        {
            if (Scene.IsLightEnabled)
            {
                Rectangle CameraRect = Camera.VirtualCamera;
                LightsObiects.UpdateObiects(CameraRect, time);    
            }
        }
        /// <summary>
        /// Hands the background to the Scene on every call rather than once, so the Scene receives
        /// it each frame this runs.
        /// </summary>
        public void UpdateBackground(MyGameTime time)
        {
            if(OBackground != null)
            {
                Scene.AddBackGround(OBackground);    
            }
        }
        /// <summary>
        /// Updates the whole static tree and every hidden control object with true, whatever the
        /// camera sees.
        /// </summary>
        public void UpdateControlObiects(MyGameTime time)
        {
            StaticControlObiects.UpdateAllObiects(time);

            for (int i = 0; i < ControlObiects.Count; i++)
            {
                ControlObiects[i].Update(time, true);
            }
        }

        /// <summary>
        /// Live special objects are updated with false; dead ones are removed with the same
        /// step-back as the Get methods.
        /// </summary>
        public void UpdateSpecialObiects(MyGameTime time)
        {
            for (int i = 0; i < SpecialObiects.Count; i++)
            {
                if(SpecialObiects[i].IsAlive)
                {
                    SpecialObiects[i].Update(time, false);
                }
                else
                {
                    SpecialObiects.RemoveAt(i);
                    i--;
                }
            }
        }


        /// <summary>
        /// Only records the request in ObiectToMove and MoveOb.
        /// </summary>
        public void MoveObiect(IObiect _Obiect)
        {
            ObiectToMove = _Obiect;
            MoveOb = true;
        }

        /// <summary>
        /// Pushes ambient light into the Scene each call. Shader settings are pushed only while
        /// BgShader is true, with Lightness going to Saturate and Lumination to Luminate; when
        /// BgShader is false the Scene keeps whatever it last received.
        /// </summary>
        public void Update(MyGameTime time)
        {
            Scene.AmbientLightColor = LightColor;
            if (BgShader)
            {
                Scene.BgShaderEnabled = BgShader;
                Scene.Saturate = Lightness;
                Scene.Luminate = Lumination;
            }
        }
        public void UpdateLevel(MyGameTime time)
        {
            Scene.AmbientLightColor = LightColor;
        }
        #endregion
        #region REMOVE_OBIECT
        /// <summary>
        /// Routes removal by Group like AddObiect. Bolts and unknown groups, including
        /// SpecialObiect, fall through with no change.
        /// </summary>
        public void RemoveObiect(IObiect _Obiect)
        {
            
            switch(_Obiect.Group)
            {
                case "BackGround":
                    OBackground = (IBackGround)_Obiect;
                    break;
                case "Tiles":
                    RemoveTile(_Obiect);
                    break;
                case "Additive":
                    RemoveAdditive(_Obiect);
                    break;
                case "Particle":
                    RemoveParticle(_Obiect);
                    break;
                case "Creatures":
                    RemoveCreature(_Obiect);
                    break;
                case "Switchers":
                    RemoveSwitcher(_Obiect);
                    break;
                case "Bolts":
                    break;
                case "ControlObiects":
                    RemoveControlObiect(_Obiect);
                    break;
                case "Effect":
                    RemoveLight(_Obiect);
                    break;
                case "BgAdditive":
                    RemoveBgAdditive(_Obiect);
                    break;
            }
        }
        /// <summary>
        /// Finds the cell by running the tile's current Position through the same conversion and
        /// division as AddTile and clears it, whatever tile sits there.
        /// </summary>
        public void RemoveTile(IObiect _Obiect)
        {
            if (_Obiect.Group == "Tiles")
            {
                switch (_Obiect.ClassName)
                {
                    case "PureTile":
                        if(isPureTileCreated)
                        {
                            var Pos = ((IPureTile)_Obiect).Position;
                            Vector2 Conv = UnitSettings.ConvertToPureTileUnit(Pos, UnitX, UnitY);
                            int x = (int)Math.Floor(Conv.X / (PureTile.Width));
                            int y = (int)Math.Floor(Conv.Y / (PureTile.Height));
                            PureTileObiects[x, y] = null;

                        }
                        break;
                    case "Tile":
                        if(isTileCreated)
                        {
                            var Pos = ((ITile)_Obiect).Position;
                            Vector2 Conv = UnitSettings.ConvertToPureTileUnit(Pos, UnitX, UnitY);
                            int x = (int)Math.Floor(Conv.X / (AbTile.Width));
                            int y = (int)Math.Floor(Conv.Y / (AbTile.Height));

                            TileObiects[x, y] = null;
                        }
                        break;
                    default:

                        break;
                }
            }
        }
        /// <summary>
        /// Drops the background whatever argument is passed.
        /// </summary>
        public void RemoveBackground(IBackGround _Background)
        {
            OBackground = null;
        }
        public void RemoveAdditive(IObiect _Obiect)
        {
            if(IsAdditiveCreated)
            {
                AdditiveObiects.Delete((IAdditive)_Obiect);        
            }
        }
        public void RemoveBgAdditive(IObiect _Obiect)
        {
            BgQuadTree[((IAdditive)_Obiect).SceneLayer].Delete((IAdditive)_Obiect);
        }
        public void RemoveParticle(IObiect _Obiect)
        {
            switch (_Obiect.ClassName)
            {
                case "PointParticle":
                    if(IsParticleCreated)
                    {
                        ParticleObiects.Delete((IParticleSystem)_Obiect);      
                    }

                    break;
                case "ScreenParticle":
                    if(IsScreenParticleCreated)
                    {
                        ScreenParticleObiects.Remove((IParticleSystem)_Obiect);  
                    }

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// List.Remove drops the first matching entry and does nothing when the object is absent.
        /// </summary>
        public void RemoveCreature(IObiect _Obiect)
        {
            Creatures.Remove((ICreature)_Obiect);
        }
        public void RemoveSwitcher(IObiect _Obiect)
        {
            Switchers.Remove((ISwitch)_Obiect);
        }
        /// <summary>
        /// The IsHiden value at removal time decides whether the list or the tree is searched,
        /// mirroring AddControlObiect.
        /// </summary>
        public void RemoveControlObiect(IObiect _Obiect)
        {
            if (((IControlObiect)_Obiect).IsHiden)
            {
                ControlObiects.Remove((IControlObiect)_Obiect);
            }
            else
            {
                StaticControlObiects.Delete((IControlObiect)_Obiect);
            }
        }
        public void RemoveLight(IObiect _Obiect)
        {
            LightsObiects.Delete((ILight)_Obiect);
        }
        #endregion
        #region CLEAR_OBIECT
        /// <summary>
        /// With _ClearLayer true only objects on _LayerIndex go; otherwise the covered containers
        /// are emptied. Lights, the background, bolts, background layer trees and special objects
        /// are untouched here.
        /// </summary>
        public void ClearAllObiects(bool _ClearLayer, int _LayerIndex)
        {
            ClearAdditives(_ClearLayer, _LayerIndex);
            ClearControlObiects(_ClearLayer, _LayerIndex);
            ClearCreatures(_ClearLayer, _LayerIndex);
            ClearPointParticles(_ClearLayer, _LayerIndex);
            ClearPureTiles(_ClearLayer, _LayerIndex);
            ClearScreenParticles(_ClearLayer,_LayerIndex);
            ClearSwitches(_ClearLayer, _LayerIndex);
            ClearTiles(_ClearLayer, _LayerIndex);
        }
        /// <summary>
        /// A layer clear tests each occupied cell's SceneLayer; a full clear nulls every cell.
        /// </summary>
        public void ClearPureTiles(bool _ClearLayer, int _LayerIndex)
        {
            if(isPureTileCreated)
            {
                for (int x = 0; x < UnitX; x++)
                {
                    for (int y = 0; y < UnitY; y++)
                    {
                        if (_ClearLayer)
                        {
                            if (PureTileObiects[x, y] != null)
                            {
                                if (PureTileObiects[x, y].SceneLayer == _LayerIndex)
                                {
                                    PureTileObiects[x, y] = null;
                                }
                            }
                        }
                        else
                        {
                            PureTileObiects[x, y] = null;
                        }
                    }
                } 
            }
        }
        public void ClearTiles(bool _ClearLayer, int _LayerIndex)
        {
            if(isTileCreated)
            {
                for (int x = 0; x < UnitX; x++)
                {
                    for (int y = 0; y < UnitY; y++)
                    {
                        if (_ClearLayer)
                        {
                            if (TileObiects[x, y] != null)
                            {
                                if (TileObiects[x, y].SceneLayer == _LayerIndex)
                                {
                                    TileObiects[x, y] = null;
                                }
                            }
                        }
                        else
                        {
                            TileObiects[x, y] = null;
                        }
                    }
                } 
            }
        }
        /// <summary>
        /// Removing single items from the tree is not used here: all objects are copied out, the
        /// tree is cleared, the chosen layer is filtered from the copy, and the rest are inserted
        /// again.
        /// </summary>
        public void ClearPointParticles(bool _ClearLayer, int _LayerIndex)
        {
            if(IsParticleCreated)
            {
                if (_ClearLayer)
                {
                    var list = new List<IParticleSystem>();
                    ParticleObiects.GetAllObjects(ref list);
                    ParticleObiects.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].SceneLayer == _LayerIndex)
                        {
                            // Stepping i back after RemoveAt keeps the element that slid into slot
                            // i from being skipped.
                            list.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        ParticleObiects.Insert(list[i]);
                    }
                }
                else
                {
                    ParticleObiects.Clear();
                }    
            }
        }
        /// <summary>
        /// Same copy, clear, filter and reinsert approach as ClearPointParticles, on the additive
        /// tree.
        /// </summary>
        public void ClearAdditives(bool _ClearLayer, int _LayerIndex)
        {
            if (IsAdditiveCreated)
            {
                if (_ClearLayer)
                {
                    var list = new List<IAdditive>();
                    AdditiveObiects.GetAllObjects(ref list);
                    AdditiveObiects.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].SceneLayer == _LayerIndex)
                        {
                            list.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        AdditiveObiects.Insert(list[i]);
                    }
                }
                else
                {
                    AdditiveObiects.Clear();
                }
            }
        }
        /// <summary>
        /// Empties the light tree; ClearAllObiects does not call this.
        /// </summary>
        public void ClearLights()
        {
            LightsObiects.Clear();
        } 
        public void ClearCreatures(bool _ClearLayer, int _LayerIndex)
        {
            if (_ClearLayer)
            {
                for (int i = 0; i < Creatures.Count; i++)
                {
                    if (Creatures[i].SceneLayer == _LayerIndex)
                    {
                        Creatures.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                Creatures.Clear();
            }
        }
        public void ClearSwitches(bool _ClearLayer, int _LayerIndex)
        {
            if (_ClearLayer)
            {
                for (int i = 0; i < Switchers.Count; i++)
                {
                    if (Switchers[i].SceneLayer == _LayerIndex)
                    {
                        Switchers.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                Switchers.Clear();
            }
        }
        /// <summary>
        /// Visible objects are deleted from the tree one at a time using a snapshot list, so the
        /// tree is not enumerated while it changes; hidden ones are removed from the list with the
        /// usual step-back.
        /// </summary>
        public void ClearControlObiects(bool _ClearLayer, int _LayerIndex)
        {
            List<IControlObiect> list = new List<IControlObiect>();
            StaticControlObiects.GetAllObjects(ref list);
            if (_ClearLayer)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].SceneLayer == _LayerIndex)
                    {
                        StaticControlObiects.Delete(list[i]);
                    }
                }
            }
            else
            {
                StaticControlObiects.Clear();
            }
            list = null;

            if (_ClearLayer)
            {
                for (int i = 0; i < ControlObiects.Count; i++)
                {
                    if (ControlObiects[i].SceneLayer == _LayerIndex)
                    {
                        ControlObiects.RemoveAt(i);
                        i--;
                    }
                }
            }
            else
            {
                ControlObiects.Clear();
            }
        }
        public void ClearScreenParticles(bool _ClearLayer, int _LayerIndex )
        {
            if(IsScreenParticleCreated)
            {
                if (_ClearLayer)
                {
                    for (int i = 0; i < ScreenParticleObiects.Count; i++)
                    {
                        if (ScreenParticleObiects[i].SceneLayer == _LayerIndex)
                        {
                            ScreenParticleObiects.RemoveAt(i);
                            i--;
                        }
                    }
                }
                else
                {
                    ScreenParticleObiects.Clear();
                }  
            }
        }

        #endregion
        #region MOVE_OBIECT
        /// <summary>
        /// Reassigns every object on _OldLayer to _NewLayer across the grids and containers;
        /// lights, bolts, background trees and special objects are not touched.
        /// </summary>
        public void MoveAllLayerObiects(int _OldLayer, int _NewLayer)
        {
            MovePureTiles(_OldLayer, _NewLayer);
            MoveTiles(_OldLayer, _NewLayer);
            MovePointParticles(_OldLayer, _NewLayer);
            MoveAdditives(_OldLayer, _NewLayer);
            MoveCreatures(_OldLayer, _NewLayer);
            MoveSwitches(_OldLayer, _NewLayer);
            MoveControlObiects(_OldLayer, _NewLayer);
            MoveScreenParticles(_OldLayer,_NewLayer);
        }
        public void MovePureTiles(int _OldLayer, int _NewLayer)
        {
            if(isPureTileCreated)
            {
                for (int x = 0; x < UnitX; x++)
                {
                    for (int y = 0; y < UnitY; y++)
                    {
                        if (PureTileObiects[x, y] != null)
                        {
                            if (PureTileObiects[x, y].SceneLayer == _OldLayer)
                            {
                                PureTileObiects[x, y].SceneLayer = _NewLayer;
                            }
                        }
                    }
                } 
            }
        }
        public void MoveTiles(int _OldLayer, int _NewLayer)
        {
            if(isTileCreated)
            {
                for (int x = 0; x < UnitX; x++)
                {
                    for (int y = 0; y < UnitY; y++)
                    {
                        if (TileObiects[x, y] != null)
                        {
                            if (TileObiects[x, y].SceneLayer == _OldLayer)
                            {
                                TileObiects[x, y].SceneLayer = _NewLayer;
                            }
                        }
                    }
                } 
            }
        }
        /// <summary>
        /// After changing layers the tree is cleared and every object reinserted, rebuilding it
        /// from the copy.
        /// </summary>
        public void MovePointParticles(int _OldLayer, int _NewLayer)
        {
            if(IsParticleCreated)
            {
                var list = new List<IParticleSystem>();
                ParticleObiects.GetAllObjects(ref list);
                ParticleObiects.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].SceneLayer == _OldLayer)
                    {
                        list[i].SceneLayer = _NewLayer;
                    }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    ParticleObiects.Insert(list[i]);
                }    
            }
        }
        public void MoveAdditives(int _OldLayer, int _NewLayer)
        {
            if (IsAdditiveCreated)
            {
                var list = new List<IAdditive>();
                AdditiveObiects.GetAllObjects(ref list);
                AdditiveObiects.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].SceneLayer == _OldLayer)
                    {
                        list[i].SceneLayer = _NewLayer;
                    }
                }
                for (int i = 0; i < list.Count; i++)
                {
                    AdditiveObiects.Insert(list[i]);
                }
            }
        }
        public void MoveCreatures(int _OldLayer, int _NewLayer)
        {
            for (int i = 0; i < Creatures.Count; i++)
            {
                if (Creatures[i].SceneLayer == _OldLayer)
                {
                    Creatures[i].SceneLayer = _NewLayer;
                }
            }
        }
        public void MoveSwitches(int _OldLayer, int _NewLayer)
        {
            for (int i = 0; i < Switchers.Count; i++)
            {
                if (Switchers[i].SceneLayer == _OldLayer)
                {
                    Switchers[i].SceneLayer = _NewLayer;
                }
            }
        }
        /// <summary>
        /// Layers of visible objects are changed through a snapshot list from the tree; the tree
        /// itself is neither cleared nor rebuilt, unlike the particle and additive moves.
        /// </summary>
        public void MoveControlObiects(int _OldLayer, int _NewLayer)
        {
            List<IControlObiect> list = new List<IControlObiect>();
            StaticControlObiects.GetAllObjects(ref list);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].SceneLayer == _OldLayer)
                {
                    list[i].SceneLayer = _NewLayer;
                }
            }
            list = null;

            for (int i = 0; i < ControlObiects.Count; i++)
            {
                if (ControlObiects[i].SceneLayer == _OldLayer)
                {
                    ControlObiects[i].SceneLayer = _NewLayer;
                }
            }
        }
        public void MoveScreenParticles(int _OldLayer, int _NewLayer)
        {
            if (IsScreenParticleCreated)
            {
                for (int i = 0; i < ScreenParticleObiects.Count; i++)
                {
                    if (ScreenParticleObiects[i].SceneLayer == _OldLayer)
                    {
                        ScreenParticleObiects[i].SceneLayer = _NewLayer;
                    }
                }  
            }
        }

        #endregion

		#endregion
		#region PUBLIC_PROPERTIES

        /// <summary>
        /// Background shader settings, saved from version 3 on and sent to the Scene by Update
        /// while BgShader is true.
        /// </summary>
        public bool BgShader;
        public float Lumination;
        public float Lightness;

        /// <summary>
        /// Indexed [x, y], sized UnitX by UnitY, and null in empty cells; each exists only when its
        /// Created flag is set.
        /// </summary>
        public IPureTile[,] PureTileObiects;
        public ITile[,] TileObiects;

        public ParticleQuadTree ParticleObiects;
        public List<IParticleSystem> ScreenParticleObiects;
        public List<ICreature> Creatures;
        public List<ISwitch> Switchers;
        public List<IBolt> Bolts;
        public List<IControlObiect> ControlObiects;
        public List<IInteraction> InteractionObiects;
        /// <summary>
        /// Four background additive trees, indexed by each additive's SceneLayer.
        /// </summary>
        public AdditiveQuadTree[] BgQuadTree;
        public AdditiveQuadTree AdditiveObiects;
        /// <summary>
        /// Holds the visible control objects, queried by area; hidden ones live in ControlObiects.
        /// </summary>
        public STOQT StaticControlObiects;
        public LightQuadTree LightsObiects;

		#endregion
	}
}
