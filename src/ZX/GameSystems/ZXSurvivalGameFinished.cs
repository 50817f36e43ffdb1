/*
 * Records one finished survival game: when it ended, the level parameters, score, score factor,
 * days survived, win flag, infection and colonist counts, and whether it was uploaded. All fields
 * are plain get/set properties. DateAsString formats the date for display.
 */
using System;
using DXVision;

namespace ZX.GameSystems
{
    internal sealed class ZXSurvivalGameFinished
    {
        /// <summary>
        /// Stamped with local time when the record is created, and replaceable through Date.
        /// </summary>
        DateTime date=DateTime.Now;
        ZXRandomLevelParams lvlsgs;
        int score;
        int ndaysSurvived;
        float scoreFactor;
        string name;
        bool won;
        int nInfectedKilled;
        int nColonistsInfected;
        int nMaxColonists;
        bool posted;

        public ZXSurvivalGameFinished()
        {

        }

        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        public ZXRandomLevelParams Params
        {
            get
            {
                return lvlsgs;
            }
            set
            {
                lvlsgs = value;
            }
        }

        public int Score
        {
            get
            {
                return score;
            }
            set
            {
                score = value;
            }
        }

        public int NDaysSurviving
        {
            get
            {
                return ndaysSurvived;
            }
            set
            {
                ndaysSurvived = value;
            }
        }

        public float ScoreFactor
        {
            get
            {
                return scoreFactor;
            }
            set
            {
                scoreFactor = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public bool Won
        {
            get
            {
                return won;
            }
            set
            {
                won = value;
            }
        }

        /// <summary>
        /// Backed by nInfectedKilled, so the property name and field name differ for the same
        /// count.
        /// </summary>
        public int InfectedDead
        {
            get
            {
                return nInfectedKilled;
            }
            set
            {
                nInfectedKilled = value;
            }
        }

        public int ColonistsInfected
        {
            get
            {
                return nColonistsInfected;
            }
            set
            {
                nColonistsInfected = value;
            }
        }

        public int MaxColonists
        {
            get
            {
                return nMaxColonists;
            }
            set
            {
                nMaxColonists = value;
            }
        }

        /// <summary>
        /// Backed by the posted flag. The class only stores this flag and never sets it itself.
        /// </summary>
        public bool UpdatedOnSteam
        {
            get
            {
                return posted;
            }
            set
            {
                posted = value;
            }
        }

        /// <summary>
        /// Asian languages use the culture's short date pattern. Other languages use day-month-year
        /// order, where '/' in the custom format is replaced by the current culture's date
        /// separator.
        /// </summary>
        public string DateAsString
        {
            get
            {
                if (GameMain.IsAsianLanguage())
                {
                    return Date.ToShortDateString();
                }
                return Date.ToString("dd/MM/yyyy");
            }
        }
    }
}
