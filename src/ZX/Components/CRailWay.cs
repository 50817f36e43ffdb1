/*
 * Models rail pieces on the cell grid and links pieces that share a line ID into ordered train
 * lines. Each piece's template shape sets its two connectors (a cell plus the side it opens
 * through), its length in units, and how a distance along it maps to a world point.
 * TrainLine.Build starts at an origin piece and keeps appending whichever remaining piece on the
 * same line is adjacent to the current tail, then sums their lengths. Callers turn a distance
 * along a line into a piece, point or angle, and the lookup hands off to the piece covering that
 * distance. The static TrainLines dictionary is shared by every instance. It is rebuilt on the
 * first frame that finds it empty and emptied when the world leaves the scene.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


using DXVision;

namespace ZX.Components
{
    /// <summary>
    /// Entity component for one rail piece. It also implements IDXSystem, so its frame and world
    /// hooks maintain the shared line registry.
    /// </summary>
    internal sealed class CRailWay : ZXComponent, IDXSystem
    {
        public CRailWay()
        {
        }

        // Flags
        private bool _FlagIsOrigin;

        // Railway line
        private string _IDLine = "";
        /// <summary>
        /// Keyed by each origin's IDLine. Because it is static, every piece and every world see
        /// this one registry.
        /// </summary>
        public static Dictionary<string, TrainLine> TrainLines = new Dictionary<string, TrainLine>();

        // Component
        public override string Description => ZXT.L.R(82);
        public override DXTypeOfComponentAvailability Availability => DXTypeOfComponentAvailability.EntityComponent;

        /// <summary>
        /// Uses an as-cast, so a template of another type yields null, and every Shape read below
        /// then fails.
        /// </summary>
        public TTemplateConfiguration GetTemplateConfiguration()
        {
            return (TemplateConfiguration as TTemplateConfiguration);
        }

        /// <summary>
        /// Marks the piece a TrainLine starts from. ReloadTrainLines may set this flag itself on a
        /// terminator when no piece on any line carries it.
        /// </summary>
        public bool IsOrigin
        {
            get { return _FlagIsOrigin; }
            set { _FlagIsOrigin = value; }
        }

        /// <summary>
        /// Pieces with a blank or whitespace ID are left out of every line. Pieces with equal IDs
        /// are candidates for the same chain.
        /// </summary>
        public string IDLine
        {
            get { return _IDLine; }
            set { _IDLine = value; }
        }

        protected override void OnEntityAttached()
        {
            Entity.EventOnUpdate += HandleEntityUpdate;
        }

        public void HandleEntityUpdate()
        {
        }

        //
        // Shape logic

        public RailConnection Connector1
        {
            // Each shape maps to a fixed first connector. Arcs use a corner cell of their area on
            // the entry side, while straights and terminators use Entity.Cell. Terminators open
            // only here, toward the side opposite their letter (TerminatorE opens West). A shape
            // not listed, such as Straight, throws.
            get
            {
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SE) return new RailConnection(Entity.CellArea.GetTopLeft(), TypeOfConnector.West);
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SW) return new RailConnection(Entity.CellArea.GetTopRight().Minus(1, 0), TypeOfConnector.East);
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90NE) return new RailConnection(Entity.CellArea.GetBottomLeft().Minus(0, 1), TypeOfConnector.West);
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90NW) return new RailConnection(Entity.CellArea.GetBottomRight().Minus(1, 1), TypeOfConnector.East);
                if (GetTemplateConfiguration().Shape == TypeOfShape.StraightX) return new RailConnection(Entity.Cell, TypeOfConnector.West);
                if (GetTemplateConfiguration().Shape == TypeOfShape.StraightY) return new RailConnection(Entity.Cell, TypeOfConnector.North);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorE) return new RailConnection(Entity.Cell, TypeOfConnector.West);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorW) return new RailConnection(Entity.Cell, TypeOfConnector.East);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorN) return new RailConnection(Entity.Cell, TypeOfConnector.South);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorS) return new RailConnection(Entity.Cell, TypeOfConnector.North);
                throw new Exception(ZXT.L.R(28));
            }
        }

        public RailConnection Connector2
        {
            // Terminators report direction None here. Their Connector2 therefore never passes
            // IsAdjacentTo, its NextCell is its own cell, and reading its Position throws.
            get
            {
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SE) return new RailConnection(Entity.CellArea.GetBottomRight().Minus(1, 1), TypeOfConnector.South);
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SW) return new RailConnection(Entity.CellArea.GetBottomLeft().Minus(0, 1), TypeOfConnector.South);
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90NE) return new RailConnection(Entity.CellArea.GetTopRight().Minus(1, 0), TypeOfConnector.North);
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90NW) return new RailConnection(Entity.CellArea.GetTopLeft(), TypeOfConnector.North);
                if (GetTemplateConfiguration().Shape == TypeOfShape.StraightX) return new RailConnection(Entity.Cell, TypeOfConnector.East);
                if (GetTemplateConfiguration().Shape == TypeOfShape.StraightY) return new RailConnection(Entity.Cell, TypeOfConnector.South);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorE) return new RailConnection(Entity.Cell, TypeOfConnector.None);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorW) return new RailConnection(Entity.Cell, TypeOfConnector.None);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorN) return new RailConnection(Entity.Cell, TypeOfConnector.None);
                if (GetTemplateConfiguration().Shape == TypeOfShape.TerminatorS) return new RailConnection(Entity.Cell, TypeOfConnector.None);
                throw new Exception(ZXT.L.R(28));
            }
        }

        /// <summary>
        /// Moves this entity so that one of its connectors sits on the cell just beyond the
        /// outsider and faces back at it. Only the offset changes; width and height stay.
        /// Connector1 is tried first, so a piece that fits either way reports Connector1. Example:
        /// an outsider facing East from (5,3) has NextCell (6,3) and needs West. A StraightX whose
        /// Connector1 faces West at (10,10), with its area also at (10,10), moves to (6,3).
        /// </summary>
        public TypeOfConnectionCompatibility AlignTo(RailConnection outsider)
        {
            // The matching connector must face back toward the outsider, hence the opposite
            // direction.
            var direction = TypeOfConnector.None;
            if (outsider.Direction == TypeOfConnector.East) direction = TypeOfConnector.West;
            if (outsider.Direction == TypeOfConnector.West) direction = TypeOfConnector.East;
            if (outsider.Direction == TypeOfConnector.South) direction = TypeOfConnector.North;
            if (outsider.Direction == TypeOfConnector.North) direction = TypeOfConnector.South;

            // Connector 1
            {
                var connect1 = Connector1;
                var outsideCell = outsider.NextCell;
                var entityArea = Entity.CellArea;

                if (connect1.Direction == direction)
                {
                    // Shifts the area by the gap between the connector's current cell and the
                    // target cell, so the connector lands exactly on outsider.NextCell.
                    Entity.CellArea = new Rectangle(
                        outsideCell.X - connect1.Cell.X + entityArea.X,
                        outsideCell.Y - connect1.Cell.Y + entityArea.Y,
                        entityArea.Width, entityArea.Height);
                    return TypeOfConnectionCompatibility.Connector1;
                }
            }

            // Connector 2
            {
                // Read only after Connector1 failed, so the area is still unmoved here.
                var connect2 = Connector2;
                var outsideCell = outsider.NextCell;
                var entityArea = Entity.CellArea;

                if (connect2.Direction == direction)
                {
                    Entity.CellArea = new Rectangle(
                        outsideCell.X - connect2.Cell.X + entityArea.X,
                        outsideCell.Y - connect2.Cell.Y + entityArea.Y,
                        entityArea.Width, entityArea.Height);
                    return TypeOfConnectionCompatibility.Connector2;
                }
            }

            // The area is left unchanged when neither connector faces back.
            return TypeOfConnectionCompatibility.Impossible;
        }

        /// <summary>
        /// Length in grid units, used for every distance along a line. An arc is a quarter circle
        /// of radius Width - 0.5, so a 3-wide arc gives π/2 × 2.5 ≈ 3.93. Straights take their
        /// longer side. Terminators and any other shape count as 0.
        /// </summary>
        public float Distance
        {
            get
            {
                if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SE ||
                    GetTemplateConfiguration().Shape == TypeOfShape.Arc90SW ||
                    GetTemplateConfiguration().Shape == TypeOfShape.Arc90NE ||
                    GetTemplateConfiguration().Shape == TypeOfShape.Arc90NW)
                {
                    return (float)Math.PI / 2f * (Entity.Width - 0.5f);
                }

                if (GetTemplateConfiguration().Shape == TypeOfShape.StraightX ||
                    GetTemplateConfiguration().Shape == TypeOfShape.StraightY)
                {
                    return Math.Max(Entity.Width, Entity.Height);
                }

                return 0;
            }
        }

        /// <summary>
        /// True when any end of this piece is in the cell next to any end of the other and the two
        /// ends face each other. Build uses it to grow the chain.
        /// </summary>
        private bool IsConnectedWith(CRailWay other)
        {
            return
                Connector1.IsAdjacentTo(other.Connector1) ||
                Connector1.IsAdjacentTo(other.Connector2) ||
                Connector2.IsAdjacentTo(other.Connector1) ||
                Connector2.IsAdjacentTo(other.Connector2);
        }

        /// <summary>
        /// Returns the world point at a distance along this piece. The distance is clamped to the
        /// piece length first. It is measured from Connector1's edge point when direct, and from
        /// the far end otherwise. Terminators, having zero length and no branch below, reach the
        /// final throw.
        /// </summary>
        public PointF GetPositionAlongPath(float valueInUnits, bool direct)
        {
            var distance = Distance;

            valueInUnits = DXMath.Limit(0f, valueInUnits, distance);

            if (!direct)
            {
                valueInUnits = distance - valueInUnits;
            }

            // Straights start at Connector1, which faces West or North, so the point advances
            // along +X or +Y.
            if (GetTemplateConfiguration().Shape == TypeOfShape.StraightX)
            {
                return Connector1.Position.Add(valueInUnits, 0f);
            }

            if (GetTemplateConfiguration().Shape == TypeOfShape.StraightY)
            {
                return Connector1.Position.Add(0f, valueInUnits);
            }

            // Arc angle in whole degrees, 0 at Connector1 and 90 at Connector2, truncated so the
            // point moves in 1-degree steps. Example: radius 2.5 at half of 3.93 gives 45, an
            // offset of about (1.77, 0.73) east and south of the entry point.
            if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SE)
            {
                var index = (int)(90f * (valueInUnits / distance));
                var radius = Entity.Width - 0.5f;
                return Connector1.Position.Add(
                    DXMath.Sin(index) * radius,
                    (1f - DXMath.Cos(index)) * radius);
            }

            // The other arcs differ only in sign: a west-going arc negates X and a north-going arc
            // negates Y.
            if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90SW)
            {
                var index = (int)(90f * (valueInUnits / distance));
                var radius = Entity.Width - 0.5f;
                return Connector1.Position.Add(
                    -DXMath.Sin(index) * radius,
                    (1f - DXMath.Cos(index)) * radius);
            }

            if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90NE)
            {
                var index = (int)(90f * (valueInUnits / distance));
                var radius = Entity.Width - 0.5f;
                return Connector1.Position.Add(
                    DXMath.Sin(index) * radius,
                    -(1f - DXMath.Cos(index)) * radius);
            }

            if (GetTemplateConfiguration().Shape == TypeOfShape.Arc90NW)
            {
                var index = (int)(90f * (valueInUnits / distance));
                var radius = Entity.Width - 0.5f;
                return Connector1.Position.Add(
                    -DXMath.Sin(index) * radius,
                    -(1f - DXMath.Cos(index)) * radius);
            }

            throw new Exception(ZXT.L.R(27));
        }

        /// <summary>
        /// Null when no line has been built. Which line comes first follows the dictionary's
        /// enumeration order, not any property of the line.
        /// </summary>
        public static TrainLine GetFirstTrainLine()
        {
            return TrainLines.Values.FirstOrDefault();
        }

        private static void ReloadTrainLines()
        {
            TrainLines.Clear();

            var railways = GameMain.GetInstance().ComponentsOfType<CRailWay>().Where(i => !string.IsNullOrWhiteSpace(i.IDLine)).ToList();
            if (railways.Count == 0) return;

            var origins = railways.Where(i => i.IsOrigin).ToList();
            // When no piece anywhere is flagged, a single terminator from the whole set is
            // promoted and keeps the flag, so only its line is built and later reloads reuse it.
            // With no terminator either, the registry stays empty and the next frame tries again.
            if (origins.Count == 0)
            {
                var firstTerminator = railways.FirstOrDefault(i => i.GetTemplateConfiguration().IsTerminator);
                if (firstTerminator != null)
                {
                    firstTerminator.IsOrigin = true;
                    origins.Add(firstTerminator);
                }
            }

            // Each origin builds its own chain. A second origin with the same IDLine makes
            // Dictionary.Add throw.
            foreach (var origin in origins)
            {
                var line = new TrainLine();
                line.Build(origin);
                TrainLines.Add(origin.IDLine, line);
            }
        }

        //
        // IDXSystem

        void IDXSystem.System_OnDispose()
        {
        }

        void IDXSystem.System_OnLoad()
        {
        }

        void IDXSystem.System_OnStartUpdate()
        {
        }

        void IDXSystem.System_OnFinishUpdate()
        {
        }

        /// <summary>
        /// The registry is static, so the first start of frame that finds it empty rebuilds it for
        /// everyone. Later calls do nothing until it is cleared.
        /// </summary>
        void IDXSystem.System_OnStartFrame()
        {
            if (TrainLines.Count == 0)
            {
                ReloadTrainLines();
            }
        }

        void IDXSystem.System_OnFinishFrame()
        {
        }

        void IDXSystem.System_OnSetCamera()
        {
        }

        void IDXSystem.System_OnWorldCreated()
        {
        }

        void IDXSystem.System_OnWorldAddedToScene()
        {
        }

        /// <summary>
        /// Empties each line's piece list before dropping the entries, so the next start of frame
        /// rebuilds from the pieces present then.
        /// </summary>
        void IDXSystem.System_OnWorldRemovedFromScene()
        {
            foreach (var trainLine in TrainLines.Values)
            {
                trainLine.Clear();
            }

            TrainLines.Clear();
        }

        //
        // Nested types

        public struct RailConnection
        {
            /// <summary>
            /// The backing fields are assigned before the property setters run, which meets the
            /// struct rule that every field be assigned before the struct's own members are used.
            /// </summary>
            public RailConnection(Point cell, TypeOfConnector direction)
            {
                _Cell = default(Point);
                _Direction = TypeOfConnector.None;
                Cell = cell;
                Direction = direction;
            }

            private Point _Cell;
            private TypeOfConnector _Direction;

            public Point Cell
            {
                get { return _Cell; }
                set { _Cell = value; }
            }

            /// <summary>
            /// The cell one step outward through this connector. North is -Y on this grid. None
            /// returns the cell itself.
            /// </summary>
            public Point NextCell
            {
                get
                {
                    if (Direction == TypeOfConnector.North) return Cell.Add(0, -1);
                    else if (Direction == TypeOfConnector.South) return Cell.Add(0, +1);
                    else if (Direction == TypeOfConnector.East) return Cell.Add(+1, 0);
                    else if (Direction == TypeOfConnector.West) return Cell.Add(-1, 0);
                    return Cell;
                }
            }

            /// <summary>
            /// The mirror of NextCell: one step back into the piece.
            /// </summary>
            public Point PreviousCell
            {
                get
                {
                    if (Direction == TypeOfConnector.North) return Cell.Add(0, +1);
                    else if (Direction == TypeOfConnector.South) return Cell.Add(0, -1);
                    else if (Direction == TypeOfConnector.East) return Cell.Add(-1, 0);
                    else if (Direction == TypeOfConnector.West) return Cell.Add(+1, 0);
                    return Cell;
                }
            }

            public TypeOfConnector Direction
            {
                get { return _Direction; }
                set { _Direction = value; }
            }

            /// <summary>
            /// Midpoint of the cell edge the connector opens through; for example, East on (4,2)
            /// gives (5, 2.5). Path positions start from here. None has no edge and throws.
            /// </summary>
            public PointF Position
            {
                get
                {
                    if (Direction == TypeOfConnector.East) return new PointF(Cell.X + 1.0f, Cell.Y + 0.5f);
                    else if (Direction == TypeOfConnector.West) return new PointF(Cell.X + 0.0f, Cell.Y + 0.5f);
                    else if (Direction == TypeOfConnector.North) return new PointF(Cell.X + 0.5f, Cell.Y + 0.0f);
                    else if (Direction == TypeOfConnector.South) return new PointF(Cell.X + 0.5f, Cell.Y + 1.0f);

                    throw new ZXAssertException();
                }
            }

            /// <summary>
            /// True only for orthogonal neighbours whose connectors face each other. (4,2) East
            /// against (5,2) West passes. The same cells with (5,2) facing North fail, as does any
            /// diagonal or same-cell pair.
            /// </summary>
            public bool IsAdjacentTo(RailConnection other)
            {
                if (other.Cell.DistanceManhattan(Cell) != 1)
                {
                    return false;
                }

                if (Cell.X == other.Cell.X - 1) return Direction == TypeOfConnector.East && other.Direction == TypeOfConnector.West;
                if (Cell.X == other.Cell.X + 1) return Direction == TypeOfConnector.West && other.Direction == TypeOfConnector.East;
                if (Cell.Y == other.Cell.Y + 1) return Direction == TypeOfConnector.North && other.Direction == TypeOfConnector.South;
                if (Cell.Y == other.Cell.Y - 1) return Direction == TypeOfConnector.South && other.Direction == TypeOfConnector.North;

                return false;
            }
        }

        /// <summary>
        /// Per-template settings reached through GetTemplateConfiguration. Shape decides
        /// connectors, length and path geometry.
        /// </summary>
        public sealed class TTemplateConfiguration : DXTemplateConfiguration
        {
            public TTemplateConfiguration()
            {
            }

            private TypeOfShape _Shape;

            public TypeOfShape Shape
            {
                get { return _Shape; }
                set { _Shape = value; }
            }

            public bool IsTerminator
            {
                get => Shape.EqualsAny(TypeOfShape.TerminatorE, TypeOfShape.TerminatorW, TypeOfShape.TerminatorS, TypeOfShape.TerminatorN);
            }
        }


        /// <summary>
        /// Straight has no connector or path mapping in this component, so a piece with it throws
        /// from Connector1, Connector2 and GetPositionAlongPath.
        /// </summary>
        public enum TypeOfShape
        {
            Straight = -1,
            StraightX = 0,
            StraightY = 1,

            Arc90NE = 2,
            Arc90NW = 3,
            Arc90SE = 4,
            Arc90SW = 5,

            TerminatorN = 6,
            TerminatorS = 7,
            TerminatorE = 8,
            TerminatorW = 9
        }

        /// <summary>
        /// None marks a closed end, as on a terminator's Connector2.
        /// </summary>
        public enum TypeOfConnector
        {
            None,
            North, South, // Vertical
            East, West, // Horizontal
        }

        /// <summary>
        /// Result of AlignTo: which connector was snapped, or Impossible when the piece was left in
        /// place.
        /// </summary>
        public enum TypeOfConnectionCompatibility
        {
            Impossible,
            Connector1,
            Connector2
        }

        /// <summary>
        /// Ordered chain of pieces for one IDLine, starting at its origin, with lookups that turn a
        /// distance along the chain into a piece, a point or an angle.
        /// </summary>
        public sealed class TrainLine
        {
            private string _ID;
            private float _RailwayPathDistance;
            private List<CRailWay> _RailwayPath = new List<CRailWay>();

            public string ID
            {
                get { return _ID; }
                set { _ID = value; }
            }

            public PointF RailwayPathOrigin
            {
                get {
                    return default(PointF);
                }
            }

            /// <summary>
            /// Sum of piece lengths, set by Build. It is 0 before building and after Clear.
            /// </summary>
            public float RailwayPathDistance
            {
                get { return _RailwayPathDistance; }
                private set { _RailwayPathDistance = value; }
            }

            /// <summary>
            /// Here direct measures from the chain's far end, the opposite sense to
            /// GetPositionAlongPath's flag. The variable connector holds the side through which the
            /// previous piece was left, and it decides which end of the next piece is entered.
            /// </summary>
            public PointF GetPositionAt(float valueInUnits, bool direct)
            {
                if (direct)
                {
                    valueInUnits = RailwayPathDistance - valueInUnits;
                }

                valueInUnits = DXMath.Limit(0f, valueInUnits, RailwayPathDistance);

                var connector = TypeOfConnector.None;
                var distance = 0f;

                foreach (var railway in _RailwayPath)
                {
                    // A terminator at the chain start has no entry side, so its open connector
                    // seeds the exit direction. Otherwise the first piece is taken forward.
                    if (connector == TypeOfConnector.None)
                    {
                        if (railway.Connector2.Direction == TypeOfConnector.None)
                            connector = (railway.Connector1.Direction);
                    }

                    // Zero-length pieces add no distance and are stepped over, but only after the
                    // exit direction has been seeded.
                    var railwayDistance = railway.Distance;
                    if (railwayDistance == 0)
                    {
                        continue;
                    }

                    var directioned = false;
                    // If this piece's Connector2 faces back against the previous exit, the piece
                    // is entered through Connector2, left through Connector1 and read backward.
                    // Example: a TerminatorE opens West, and the next StraightX has Connector2
                    // East, so it is read from its East end and the exit stays West.
                    if ((connector == TypeOfConnector.East && railway.Connector2.Direction == TypeOfConnector.West) ||
                        (connector == TypeOfConnector.West && railway.Connector2.Direction == TypeOfConnector.East) ||
                        (connector == TypeOfConnector.South && railway.Connector2.Direction == TypeOfConnector.North) ||
                        (connector == TypeOfConnector.North && railway.Connector2.Direction == TypeOfConnector.South))
                    {
                        connector = railway.Connector1.Direction;
                        directioned = true;
                    }
                    else
                    {
                        connector = railway.Connector2.Direction;
                    }

                    // Because of <=, a value on the boundary between two pieces goes to the
                    // earlier piece.
                    if (valueInUnits <= distance + railway.Distance)
                    {
                        return railway.GetPositionAlongPath(valueInUnits - distance, !directioned);
                    }

                    distance += railwayDistance;
                }

                // Reached only when no nonzero piece covers the value, as with an empty chain or
                // one holding only terminators.
                throw new Exception(ZXT.L.R(36));
            }

            /// <summary>
            /// Direction of travel, taken from samples 0.1 units on either side. GetPositionAt
            /// clamps again, so at either end one sample falls on the end point and the angle comes
            /// from a 0.1-unit span.
            /// </summary>
            public float GetAngleAt(float valueInUnits, bool direct)
            {
                valueInUnits = DXMath.Limit(0f, valueInUnits, RailwayPathDistance);

                var previous = GetPositionAt(valueInUnits - 0.1f, direct);
                var next = GetPositionAt(valueInUnits + 0.1f, direct);

                return DXHelper_Point.AngleToLookAt(previous, next, 0f);
            }

            /// <summary>
            /// Build calls this first, so rebuilding never appends to a stale path.
            /// </summary>
            public void Clear()
            {
                _RailwayPath.Clear();
                RailwayPathDistance = 0;
            }

            /// <summary>
            /// Collects every piece with this ID, then from the origin keeps appending the first
            /// remaining piece connected to the current tail until none is left. Growth follows
            /// only the tail. An origin in mid-line therefore gets only one side, only the first
            /// match at a branch is kept, and unreached pieces stay out of the path.
            /// </summary>
            public void Build(CRailWay origin)
            {
                Clear();

                ID = origin.IDLine;

                var leftRailways = GameMain.GetInstance().ComponentsOfType<CRailWay>().Where(i => i.IDLine == ID).ToList();
                // With nothing in the game carrying this ID, the path stays empty but the ID is
                // set.
                if (leftRailways.Count == 0) return;

                // Removing the origin first keeps it from being matched again as a neighbour of
                // the second piece.
                leftRailways.Remove(origin);
                var currentRailway = origin;

                _RailwayPath.Add(origin);
                while (true)
                {
                    currentRailway = leftRailways.FirstOrDefault(i => i.IsConnectedWith(currentRailway));
                    if (currentRailway == null) break;

                    _RailwayPath.Add(currentRailway);
                    leftRailways.Remove(currentRailway);
                }

                RailwayPathDistance = _RailwayPath.SumFast(i => i.Distance);
            }

            /// <summary>
            /// Returns the piece covering a distance; because of the strict &lt;, a boundary value
            /// goes to the later piece. A value of 0 returns the first piece even when it is a
            /// zero-length terminator. A value at the total falls through to the last piece, and an
            /// empty path gives null.
            /// </summary>
            private CRailWay GetRailwayByDistance(float valueInUnits, bool direct)
            {
                if (direct)
                {
                    valueInUnits = RailwayPathDistance - valueInUnits;
                }

                valueInUnits = DXMath.Limit(0f, valueInUnits, RailwayPathDistance);

                var distance = 0f;

                foreach (var railway in _RailwayPath)
                {
                    var railwayDistance = railway.Distance;
                    if (valueInUnits < distance + railway.Distance || valueInUnits == 0)
                    {
                        return railway;
                    }

                    distance += railwayDistance;
                }

                return _RailwayPath.LastOrDefault();
            }

            /// <summary>
            /// Steps 0.5 units at a time, toward the chain start when direct and toward the end
            /// otherwise, until the piece found is a terminator, and returns how far it stepped.
            /// GetRailwayByDistance clamps, so overshooting lands on the first or last piece, and
            /// the loop ends only if the piece at that end is a terminator. Example: total 10, last
            /// piece a terminator, value 3.2: 9.7 is still on a rail and 10.2 clamps to the
            /// terminator, so the result is 7.0 against a true 6.8.
            /// </summary>
            public float GetDistanceToTerminator(float valueInUnits, bool direct)
            {
                if (direct)
                {
                    valueInUnits = RailwayPathDistance - valueInUnits;
                }

                valueInUnits = DXMath.Limit(0f, valueInUnits, RailwayPathDistance);

                var stepper = direct ? -0.5f : +0.5f;

                var offset = 0f;
                for (; ; )
                {
                    var rail = GetRailwayByDistance(valueInUnits + offset, false);
                    if (rail.GetTemplateConfiguration().IsTerminator) return Math.Abs(offset);
                    offset += stepper;
                }
            }

            /// <summary>
            /// Snaps a world point to the nearest non-terminator piece, judged by that piece's
            /// midpoint. It returns the distance from the chain start to that midpoint (from the
            /// chain end when direct), so the result is exact only to half a piece.
            /// </summary>
            internal float GetDistanceAlongLine(PointF origin, bool direct)
            {
                var sample = origin;
                // Terminators are left out because GetPositionAlongPath throws for them. Each
                // remaining piece is scored by its midpoint's Distance2To the sample.
                var searchRail = _RailwayPath
                    .Where(i => i.GetTemplateConfiguration().Shape != TypeOfShape.TerminatorE && i.GetTemplateConfiguration().Shape != TypeOfShape.TerminatorW && i.GetTemplateConfiguration().Shape != TypeOfShape.TerminatorN && i.GetTemplateConfiguration().Shape != TypeOfShape.TerminatorS)
                    .MinBy(j => j.GetPositionAlongPath(j.Distance / 2, true).Distance2To(sample));

                var result = 0f;

                // Sums the lengths up to the matched piece and adds half of it. Example: with
                // pieces 4, 3.93 and 4 and the first matched, the result is 2, or 11.93 - 2 = 9.93
                // when direct.
                foreach (var railway in _RailwayPath)
                {
                    if (railway == searchRail)
                    {
                        result += railway.Distance / 2f;
                        return direct ? RailwayPathDistance - result : result;
                    }

                    result += railway.Distance;
                }

                throw new Exception("TODO: Evaluate this exception");
            }
        }
    }
}
