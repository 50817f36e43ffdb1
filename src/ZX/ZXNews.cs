namespace ZX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using DXVision;

    internal sealed class ZXNews
    {
        private int n;
        private int year;
        private string id;
        private string title;
        private string text;
        private string dateText;

        public ZXNews(int number)
        {
            // Only the first table is searched, and the first key with the prefix wins. With the
            // prefix "NEWS.1", number 1 would also match a key for 10 if that key came first.
            foreach (var kvp in GameMain.cachedTableManager.Tables.Values.First().Rows)
            {
                if (kvp.Key.StartsWith("NEWS." + number))
                {
                    this.ID = kvp.Key;
                    break;
                }
            }

            this.N = number;
            // The ID must have at least three dot-separated parts, with an integer year in the
            // third. If no key matched, ID is null and this line throws.
            this.Year = int.Parse(this.ID.Split(true, new char[] { '.' })[2]);
            this.Title = GameMain.FindLocalizedText(this.ID, true);
            this.Text = GameMain.FindLocalizedText("NEWS.LONG_TEXT." + number.ToString(), true);
            this.DateText = GameMain.FindLocalizedText("NEWS.DATETEXT." + number.ToString(), true);
        }

        /// <summary>
        /// Order here, not N, drives Index and unlocking. Constructing a ZXNews does not add it to
        /// this list.
        /// </summary>
        public static List<ZXNews> allNews = new List<ZXNews>();

        /// <summary>
        /// Number of the news
        /// </summary>
        public int N
        {
            get
            {
                return this.n;
            }
            set
            {
                this.n = value;
            }
        }

        /// <summary>
        /// The year this new was catalogued
        /// </summary>
        public int Year
        {
            get
            {
                return this.year;
            }
            set
            {
                this.year = value;
            }
        }

        /// <summary>
        /// The ID of the new (to access their text resources)
        /// </summary>
        public string ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public string DateText
        {
            get
            {
                return this.dateText;
            }
            set
            {
                this.dateText = value;
            }
        }

        /// <summary>
        /// Returns this new index in the list of all news
        /// </summary>
        public int Index
        {
            get
            {
                return allNews.IndexOf(this);
            }
        }

        /// <summary>
        /// True when enough tactic missions have been succesfully completed to unlock this new
        /// </summary>
        public bool Unlocked
        {
            get
            {
                // News is unlocked in list order, one per completed Tactic mission. For example, 2
                // completed tactic missions unlock the items at index 0 and 1. An item missing
                // from the list has index -1 and is always unlocked.
                return Index < ZXCampaign.GetCurrent().Missions.Count(mission => mission.CurrentState.Completed && mission.MissionType == ZXMissionType.Tactic);
            }
        }

        /// <summary>
        /// True if the player has clicked on this new
        /// </summary>
        public bool Watched
        {
            get
            {
                return ZXCampaignState.CurrentCampaignState().NewsWatched.Contains(this.N);
            }
        }

        public DXProjectImage Image
        {
            get
            {
                return DXProject.Current.ProjectImageFromName("NEWS_IMAGE_" + N);
            }
        }

        /// <summary>
        /// The news as the news window shows it: its picture, with the title and the long text to
        /// lay over it.
        /// </summary>
        public NewsImage GetImage()
        {
            NewsImage newsImage = new NewsImage();
            newsImage.Image = this.Image.Image;
            newsImage.TextTitle = string.IsNullOrEmpty(this.Title) ? null : new NewsText(this.Title, ContentAlignment.TopCenter);
            newsImage.TextDescription = string.IsNullOrEmpty(this.Text) ? null : new NewsText(this.Text, ContentAlignment.TopLeft);
            return newsImage;
        }

        public string NumberText
        {
            get
            {
                // Counts days from 2023-01-01 to January 1 of Year, padded to three digits. Year
                // must be between 1 and 9999, or the DateTime constructor throws.
                return "MTC." + (new DateTime(Year, 1, 1) - new DateTime(2023, 1, 1)).TotalDays.ToString("000");
            }
        }

        /// <summary>
        /// The list order is intentionally not numeric, since 5 and 4 come after 10. Calling this
        /// twice duplicates every entry.
        /// </summary>
        internal static void RegisterAll()
        {
            allNews.Add(new ZXNews(1));
            allNews.Add(new ZXNews(2));
            allNews.Add(new ZXNews(3));
            allNews.Add(new ZXNews(6));
            allNews.Add(new ZXNews(7));
            allNews.Add(new ZXNews(8));
            allNews.Add(new ZXNews(9));
            allNews.Add(new ZXNews(10));
            allNews.Add(new ZXNews(5));
            allNews.Add(new ZXNews(4));
        }

        /// <summary>
        /// A news picture and the texts drawn over it. A text is null when the news has none.
        /// </summary>
        internal sealed class NewsImage
        {
            public DXImage Image;
            public NewsText TextTitle;
            public NewsText TextDescription;
        }

        /// <summary>
        /// One text over a news picture: its text, its alignment and its hues by position; the
        /// news window colours the text with the hue at (0,0), or with its default colour when
        /// there is none (news give none).
        /// </summary>
        internal sealed class NewsText
        {
            public DXRichText Text;
            public ContentAlignment TextAlign;
            public List<(Point, Color?)> ColorsHue = new List<(Point, Color?)>();

            public NewsText(string text, ContentAlignment textAlign)
            {
                this.Text = new DXRichText(null, text, Color.Empty, 0f);
                this.TextAlign = textAlign;
            }
        }
    }
}
