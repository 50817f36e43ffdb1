/*
 * Maps readable names to numeric image keys of the current DXProject, grouping vegetation, water
 * and weather art into nested static classes of Images. Each asset is normally exposed through
 * three static properties that share one ulong literal: a DXImage resolved with ImageFromID, the
 * raw key itself, and a DXProjectImage resolved with ImageGalleryFromID. Nothing is cached here,
 * so each read of a lookup property goes back to DXProject.Current and reflects whichever project
 * is current at that moment. Callers such as VisualEffects use the underscore form, calling
 * SetImageFor on it and copying its ID into an object's IDProjectImage.
 */
namespace ZX
{
    using DXVision;

    public static partial class Images
    {

        #region GaleryV

        public static partial class Vegetation
        {
            #region Herb



            /// <summary>
            /// Herb_B is exposed only in its gallery form, with no DXImage or ID property under
            /// that name, so code needing its key has to read it from the returned DXProjectImage,
            /// as VisualEffects does with .ID for its stain image.
            /// </summary>
            public static DXProjectImage _Herb_B { get { return DXProject.Current.ImageGalleryFromID(17321770932674726711); } }

            /// <summary>
            /// The Herb_C members show the triple used throughout the file: the literal must be
            /// identical in all three, because nothing but the repeated number ties them together,
            /// and editing one without the others makes the DXImage, the key and the gallery entry
            /// point at different assets.
            /// </summary>
            public static DXImage Herb_C { get { return DXProject.Current.ImageFromID(521229519022324572); } }
            /// <summary>
            /// The ID property returns the constant without touching DXProject, so it can be read
            /// even when no project is current, whereas the two lookup properties beside it
            /// dereference DXProject.Current on every call.
            /// </summary>
            public static ulong IDHerb_C { get { return 521229519022324572; } }
            /// <summary>
            /// The gallery lookup returns a DXProjectImage rather than a DXImage; this is the form
            /// that can be applied to a pooled object with SetImageFor and whose ID can be stored
            /// on that object.
            /// </summary>
            public static DXProjectImage _Herb_C { get { return DXProject.Current.ImageGalleryFromID(521229519022324572); } }

            public static DXImage Herb_D { get { return DXProject.Current.ImageFromID(991718691784597916); } }
            public static ulong IDHerb_D { get { return 991718691784597916; } }
            public static DXProjectImage _Herb_D { get { return DXProject.Current.ImageGalleryFromID(991718691784597916); } }






            #endregion

            #region Pine



            /// <summary>
            /// Pine_A repeats the project lookup on every read, so code that draws the same sprite
            /// many times can keep the returned DXImage in a local variable instead of calling the
            /// property inside a loop.
            /// </summary>
            public static DXImage Pine_A { get { return DXProject.Current.ImageFromID(7561662509534059479); } }
            public static ulong IDPine_A { get { return 7561662509534059479; } }
            public static DXProjectImage _Pine_A { get { return DXProject.Current.ImageGalleryFromID(7561662509534059479); } }





            #endregion

            #region Tree

            /// <summary>
            /// templado_2 keeps its lowercase name, and its companions follow the same rule as
            /// every triple here: the ID and gallery property names are formed by prefixing ID or
            /// an underscore to the image name, so IDtemplado_2 and _templado_2.
            /// </summary>
            public static DXImage templado_2 { get { return DXProject.Current.ImageFromID(8472649914315712694); } }
            public static ulong IDtemplado_2 { get { return 8472649914315712694; } }
            public static DXProjectImage _templado_2 { get { return DXProject.Current.ImageGalleryFromID(8472649914315712694); } }


            /// <summary>
            /// Tree_A through Tree_G are seven lettered variants with unrelated keys; the letter is
            /// only part of the name and is not used to compute anything, so a new variant needs a
            /// new triple with its own literal.
            /// </summary>
            public static DXImage Tree_A { get { return DXProject.Current.ImageFromID(5534501635792421203); } }
            public static ulong IDTree_A { get { return 5534501635792421203; } }
            public static DXProjectImage _Tree_A { get { return DXProject.Current.ImageGalleryFromID(5534501635792421203); } }

            /// <summary>
            /// Keys are unsigned 64-bit values, and several in this file, such as those of Tree_B
            /// and Tree_C, are larger than long.MaxValue, so they must stay typed as ulong and
            /// would wrap if stored in a signed long.
            /// </summary>
            public static DXImage Tree_B { get { return DXProject.Current.ImageFromID(18217900395375107229); } }
            public static ulong IDTree_B { get { return 18217900395375107229; } }
            public static DXProjectImage _Tree_B { get { return DXProject.Current.ImageGalleryFromID(18217900395375107229); } }

            public static DXImage Tree_C { get { return DXProject.Current.ImageFromID(17965972102503945107); } }
            public static ulong IDTree_C { get { return 17965972102503945107; } }
            public static DXProjectImage _Tree_C { get { return DXProject.Current.ImageGalleryFromID(17965972102503945107); } }

            public static DXImage Tree_D { get { return DXProject.Current.ImageFromID(8110291302169174499); } }
            public static ulong IDTree_D { get { return 8110291302169174499; } }
            public static DXProjectImage _Tree_D { get { return DXProject.Current.ImageGalleryFromID(8110291302169174499); } }

            public static DXImage Tree_E { get { return DXProject.Current.ImageFromID(17044771689180847411); } }
            public static ulong IDTree_E { get { return 17044771689180847411; } }
            public static DXProjectImage _Tree_E { get { return DXProject.Current.ImageGalleryFromID(17044771689180847411); } }

            public static DXImage Tree_F { get { return DXProject.Current.ImageFromID(4739137160363236335); } }
            public static ulong IDTree_F { get { return 4739137160363236335; } }
            public static DXProjectImage _Tree_F { get { return DXProject.Current.ImageGalleryFromID(4739137160363236335); } }

            public static DXImage Tree_G { get { return DXProject.Current.ImageFromID(11730952027449473678); } }
            public static ulong IDTree_G { get { return 11730952027449473678; } }
            public static DXProjectImage _Tree_G { get { return DXProject.Current.ImageGalleryFromID(11730952027449473678); } }

            #endregion

            #region TreeDesert

            /// <summary>
            /// The TreeDesert variants A to G mirror the Tree letters but each has its own key, so
            /// replacing a Tree name with the TreeDesert name of the same letter changes which
            /// asset is drawn.
            /// </summary>
            public static DXImage TreeDesert_A { get { return DXProject.Current.ImageFromID(8074760602519639668); } }
            public static ulong IDTreeDesert_A { get { return 8074760602519639668; } }
            public static DXProjectImage _TreeDesert_A { get { return DXProject.Current.ImageGalleryFromID(8074760602519639668); } }

            public static DXImage TreeDesert_B { get { return DXProject.Current.ImageFromID(6878630360573122562); } }
            public static ulong IDTreeDesert_B { get { return 6878630360573122562; } }
            public static DXProjectImage _TreeDesert_B { get { return DXProject.Current.ImageGalleryFromID(6878630360573122562); } }

            public static DXImage TreeDesert_C { get { return DXProject.Current.ImageFromID(2734903636507092136); } }
            public static ulong IDTreeDesert_C { get { return 2734903636507092136; } }
            public static DXProjectImage _TreeDesert_C { get { return DXProject.Current.ImageGalleryFromID(2734903636507092136); } }

            public static DXImage TreeDesert_D { get { return DXProject.Current.ImageFromID(551772491254803616); } }
            public static ulong IDTreeDesert_D { get { return 551772491254803616; } }
            public static DXProjectImage _TreeDesert_D { get { return DXProject.Current.ImageGalleryFromID(551772491254803616); } }

            public static DXImage TreeDesert_E { get { return DXProject.Current.ImageFromID(5080065027767368048); } }
            public static ulong IDTreeDesert_E { get { return 5080065027767368048; } }
            public static DXProjectImage _TreeDesert_E { get { return DXProject.Current.ImageGalleryFromID(5080065027767368048); } }

            public static DXImage TreeDesert_F { get { return DXProject.Current.ImageFromID(3191964320812845751); } }
            public static ulong IDTreeDesert_F { get { return 3191964320812845751; } }
            public static DXProjectImage _TreeDesert_F { get { return DXProject.Current.ImageGalleryFromID(3191964320812845751); } }

            public static DXImage TreeDesert_G { get { return DXProject.Current.ImageFromID(4938450022885270600); } }
            public static ulong IDTreeDesert_G { get { return 4938450022885270600; } }
            public static DXProjectImage _TreeDesert_G { get { return DXProject.Current.ImageGalleryFromID(4938450022885270600); } }

            #endregion

            #region TreeSmall



            /// <summary>
            /// The TreeSmall names have no underscore before the letter, TreeSmallA rather than
            /// TreeSmall_A, as with TreeSnow and LiquidA, so code that builds or searches these
            /// names by pattern has to handle both spellings.
            /// </summary>
            public static DXImage TreeSmallA { get { return DXProject.Current.ImageFromID(8756470343076650332); } }
            public static ulong IDTreeSmallA { get { return 8756470343076650332; } }
            public static DXProjectImage _TreeSmallA { get { return DXProject.Current.ImageGalleryFromID(8756470343076650332); } }

            public static DXImage TreeSmallB { get { return DXProject.Current.ImageFromID(2944471210401097878); } }
            public static ulong IDTreeSmallB { get { return 2944471210401097878; } }
            public static DXProjectImage _TreeSmallB { get { return DXProject.Current.ImageGalleryFromID(2944471210401097878); } }

            public static DXImage TreeSmallC { get { return DXProject.Current.ImageFromID(4531409181166948954); } }
            public static ulong IDTreeSmallC { get { return 4531409181166948954; } }
            public static DXProjectImage _TreeSmallC { get { return DXProject.Current.ImageGalleryFromID(4531409181166948954); } }

            public static DXImage TreeSmallD { get { return DXProject.Current.ImageFromID(2569426578331227527); } }
            public static ulong IDTreeSmallD { get { return 2569426578331227527; } }
            public static DXProjectImage _TreeSmallD { get { return DXProject.Current.ImageGalleryFromID(2569426578331227527); } }

            public static DXImage TreeSmallE { get { return DXProject.Current.ImageFromID(3254427825280251636); } }
            public static ulong IDTreeSmallE { get { return 3254427825280251636; } }
            public static DXProjectImage _TreeSmallE { get { return DXProject.Current.ImageGalleryFromID(3254427825280251636); } }


            #endregion

            #region TreeSnow



            /// <summary>
            /// The five TreeSnow variants A to E follow the same triple layout, with each property
            /// returning the same key for its letter.
            /// </summary>
            public static DXImage TreeSnowA { get { return DXProject.Current.ImageFromID(3533911349933916032); } }
            public static ulong IDTreeSnowA { get { return 3533911349933916032; } }
            public static DXProjectImage _TreeSnowA { get { return DXProject.Current.ImageGalleryFromID(3533911349933916032); } }

            public static DXImage TreeSnowB { get { return DXProject.Current.ImageFromID(2954833527766058515); } }
            public static ulong IDTreeSnowB { get { return 2954833527766058515; } }
            public static DXProjectImage _TreeSnowB { get { return DXProject.Current.ImageGalleryFromID(2954833527766058515); } }

            public static DXImage TreeSnowC { get { return DXProject.Current.ImageFromID(1117006049467452607); } }
            public static ulong IDTreeSnowC { get { return 1117006049467452607; } }
            public static DXProjectImage _TreeSnowC { get { return DXProject.Current.ImageGalleryFromID(1117006049467452607); } }

            public static DXImage TreeSnowD { get { return DXProject.Current.ImageFromID(906322685533640626); } }
            public static ulong IDTreeSnowD { get { return 906322685533640626; } }
            public static DXProjectImage _TreeSnowD { get { return DXProject.Current.ImageGalleryFromID(906322685533640626); } }

            public static DXImage TreeSnowE { get { return DXProject.Current.ImageFromID(6122707140152510502); } }
            public static ulong IDTreeSnowE { get { return 6122707140152510502; } }
            public static DXProjectImage _TreeSnowE { get { return DXProject.Current.ImageGalleryFromID(6122707140152510502); } }



            #endregion
        }

        /// <summary>
        /// Water is a plain static class rather than partial like Vegetation, so all of its members
        /// have to be declared inside this single body.
        /// </summary>
        public static class Water
        {
            public static DXImage LiquidA { get { return DXProject.Current.ImageFromID(7084421772977041195); } }
            public static ulong IDLiquidA { get { return 7084421772977041195; } }
            public static DXProjectImage _LiquidA { get { return DXProject.Current.ImageGalleryFromID(7084421772977041195); } }

            /// <summary>
            /// sky_hemisphere is declared under Water, not Weather, so callers reach it as
            /// Images.Water.sky_hemisphere, and moving it to another class would change that access
            /// path for every caller.
            /// </summary>
            public static DXImage sky_hemisphere { get { return DXProject.Current.ImageFromID(9287395744944227996); } }
            public static ulong IDsky_hemisphere { get { return 9287395744944227996; } }
            public static DXProjectImage _sky_hemisphere { get { return DXProject.Current.ImageGalleryFromID(9287395744944227996); } }

            /// <summary>
            /// Water_A to Water_G are seven lettered variants, each resolved from its own key on
            /// every read, exactly like the vegetation entries.
            /// </summary>
            public static DXImage Water_A { get { return DXProject.Current.ImageFromID(11682606798022527638); } }
            public static ulong IDWater_A { get { return 11682606798022527638; } }
            public static DXProjectImage _Water_A { get { return DXProject.Current.ImageGalleryFromID(11682606798022527638); } }

            public static DXImage Water_B { get { return DXProject.Current.ImageFromID(14142786785338577860); } }
            public static ulong IDWater_B { get { return 14142786785338577860; } }
            public static DXProjectImage _Water_B { get { return DXProject.Current.ImageGalleryFromID(14142786785338577860); } }

            public static DXImage Water_C { get { return DXProject.Current.ImageFromID(12844325627185639661); } }
            public static ulong IDWater_C { get { return 12844325627185639661; } }
            public static DXProjectImage _Water_C { get { return DXProject.Current.ImageGalleryFromID(12844325627185639661); } }

            public static DXImage Water_D { get { return DXProject.Current.ImageFromID(3830578870633849941); } }
            public static ulong IDWater_D { get { return 3830578870633849941; } }
            public static DXProjectImage _Water_D { get { return DXProject.Current.ImageGalleryFromID(3830578870633849941); } }

            public static DXImage Water_E { get { return DXProject.Current.ImageFromID(6590285553212848986); } }
            public static ulong IDWater_E { get { return 6590285553212848986; } }
            public static DXProjectImage _Water_E { get { return DXProject.Current.ImageGalleryFromID(6590285553212848986); } }

            public static DXImage Water_F { get { return DXProject.Current.ImageFromID(12593977567164919856); } }
            public static ulong IDWater_F { get { return 12593977567164919856; } }
            public static DXProjectImage _Water_F { get { return DXProject.Current.ImageGalleryFromID(12593977567164919856); } }

            public static DXImage Water_G { get { return DXProject.Current.ImageFromID(11073464482856743876); } }
            public static ulong IDWater_G { get { return 11073464482856743876; } }
            public static DXProjectImage _Water_G { get { return DXProject.Current.ImageGalleryFromID(11073464482856743876); } }
        }

        /// <summary>
        /// Weather, also non-partial, holds a single triple, Sky_A, resolved the same way as the
        /// other assets.
        /// </summary>
        public static class Weather
        {
            public static DXImage Sky_A { get { return DXProject.Current.ImageFromID(1155613067661191279); } }
            public static ulong IDSky_A { get { return 1155613067661191279; } }
            public static DXProjectImage _Sky_A { get { return DXProject.Current.ImageGalleryFromID(1155613067661191279); } }
        }

        #endregion
    }
}
