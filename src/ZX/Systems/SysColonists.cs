/*
 * Keeps a cached list of the player's enabled buildings, excluding dwellings, and hands them out
 * one per call in a repeating cycle through a single instance registered on load. The list is
 * rebuilt when the world joins the scene and on updates where IsIAIterationModule(60) is true, and
 * it is emptied when the world leaves; every read and write of it goes through buildingsLock.
 */
using System.Collections.Generic;
using System.Linq;
using DXVision;
using ZX.Entities;

namespace ZX.Systems
{
    internal sealed class SysColonists : IDXSystem
    {
        private static SysColonists instance;

        /// <summary>
        /// Position of the last building handed out; it is not reset when the list is rebuilt.
        /// </summary>
        private int currentIndex;

        private List<Building> buildings = new List<Building>();
        private DXSimpleLock buildingsLock = new DXSimpleLock();

        #region Constructors

        public SysColonists()
        {
        }

        #endregion

        #region Methods

        public static SysColonists GetInstance() { return instance; }

        public static void SetInstance(SysColonists value) { instance = value; }

        #endregion

        public void System_OnDispose()
        {
        }

        public void System_OnLoad()
        {
            SetInstance(this);
        }

        public void System_OnStartUpdate()
        {
            if (DXGame.Current.IsIAIterationModule(60))
            {
                RefreshBuildings();
            }
        }

        public void System_OnFinishUpdate()
        {
        }

        public void System_OnStartFrame()
        {
        }

        public void System_OnFinishFrame()
        {
        }

        public void System_OnSetCamera()
        {
        }

        public void System_OnWorldCreated()
        {
        }

        public void System_OnWorldAddedToScene()
        {
            RefreshBuildings();
        }

        public void System_OnWorldRemovedFromScene()
        {
            buildingsLock.Enter();
            buildings.Clear();
            buildingsLock.Exit();
        }

        private void RefreshBuildings()
        {
            buildingsLock.Enter();

            buildings.Clear();
            buildings.AddRange(DXGame.Current.EntitiesOfType<Building>().Where(building => building.Team == ZXTeamType.Player && building.Enabled && !(building is Dwelling)));

            buildingsLock.Exit();
        }

        public Building NextColonyBuilding()
        {
            buildingsLock.Enter();
            // With no building cached, the lock is released first and the current command center
            // is returned instead.
            if (buildings.Count == 0)
            {
                buildingsLock.Exit();
                return SelectionController.GetInstance().CurrentCommandCenter;
            }

            // The index advances before it is read and wraps by the current count, so a shorter
            // rebuilt list still gives a valid slot: with 3 buildings and currentIndex 2 the next
            // pick is index 0, and starting from 0 the first pick is index 1.
            currentIndex = (currentIndex + 1) % buildings.Count;
            Building building = buildings[currentIndex];
            buildingsLock.Exit();
            return building;
        }
    }
}
