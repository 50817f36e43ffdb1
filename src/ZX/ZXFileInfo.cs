/*
 * Metadata for a level or mod file: title, author, preview, theme, difficulty and where its
 * content lives. ContentPath is the file's own folder when SteamID is 0, and otherwise comes from
 * SteamIntegration. CSVStringsFileName and ResolveContentPath both build on ContentPath. Localize
 * loads a '>'-separated Strings.csv from there on its first call, then looks up text by the
 * trimmed source string and the language name, falling back to English and finally to the text
 * itself.
 */
using System;
using System.IO;
using DXVision;
using DXVision.Serialization;
using System.Drawing;
using System.Xml.Serialization;

namespace ZX
{
    sealed class ZXFileInfo
    {
        string FTitle;
        string FDescription;
        string FAuthor;
        Bitmap FPreviewImage;
        string FFileName;
        ZXModFileCustomLevel.TDifficulty FDifficulty = ZXModFileCustomLevel.TDifficulty.Challenging;
        ZXMapThemeType FMapThemeType;
        ulong FSteamID;
        /// <summary>
        /// Set on the first Localize call, so loading the CSV is tried only once, even if the file
        /// is missing or fails to parse.
        /// </summary>
        bool FRequisitesChecked;
        DXTable FCSVStrings;

        public ZXFileInfo()
        {
        }

        public static ZXFileInfo LoadFromFile(string aFileName)
        {
            return ZipSerializer.ReadCrypted<ZXFileInfo>(aFileName, "FileInfo");
        }

        public string Title
        {
            get { return FTitle; }
            set { FTitle = value; }
        }

        public string Description
        {
            get { return FDescription; }
            set { FDescription = value; }
        }

        public string Author
        {
            get { return FAuthor; }
            set { FAuthor = value; }
        }

        public Bitmap PreviewImage
        {
            get { return FPreviewImage; }
            set { FPreviewImage = value; }
        }

        public string FileName
        {
            get { return FFileName; }
            set { FFileName = value; }
        }

        public string FolderName
        {
            get { return DXHelper_Path.GetLastDirectoryName(FileName); }
        }

        public string ContentPath
        {
            get
            {
                // For SteamID 0, the folder of FileName is used, and null is returned when that
                // folder does not exist.
                if (SteamID == 0)
                {
                    string xLevelDirectory = Path.GetDirectoryName(FileName);
                    if (Directory.Exists(xLevelDirectory) == false)
                        return null;

                    return xLevelDirectory;
                }
                return SteamIntegration.GetPlayerName(SteamID);
            }
        }

        public string CSVStringsFileName
        {
            // If ContentPath is null, Path.Combine throws here. Localize calls this inside its try
            // block, so it then carries on without strings.
            get { return Path.Combine(ContentPath, "Strings.csv"); }
        }

        public ZXModFileCustomLevel.TDifficulty Difficulty
        {
            get { return FDifficulty; }
            set { FDifficulty = value; }
        }

        public ZXMapThemeType MapThemeType
        {
            get { return FMapThemeType; }
            set { FMapThemeType = value; }
        }

        public ulong SteamID
        {
            get { return FSteamID; }
            set { FSteamID = value; }
        }

        public override string ToString()
        {
            return Title + " by " + Author + " (" + SteamID;
        }

        public string Localize(DXLanguageType aLanguage, string aString)
        {
            // The trimmed text is the lookup key, so whitespace around titles does not break
            // matching.
            aString = aString.Trim();
            if (FRequisitesChecked == false)
            {
                FRequisitesChecked = true;
                try
                {
                    if (File.Exists(CSVStringsFileName))
                        FCSVStrings = DXTable.FromCSV(CSVStringsFileName, ">");
                }
                catch
                {
                    FCSVStrings = null;
                }
            }
            if (FCSVStrings == null)
                return aString;

            // The row key is the source text and the column is the language name. A blank cell in
            // another language retries once with English, and a blank English cell returns the
            // source text, so the recursion goes at most one level deep.
            string xResult = FCSVStrings.GetAsStringOrNull(aString, aLanguage.ToString());
            if (string.IsNullOrWhiteSpace(xResult))
            {
                if (aLanguage == DXLanguageType.English)
                    return aString;
                else
                    return Localize(DXLanguageType.English, aString);
            }
            return xResult;
        }

        public string GetLocalizedTitle(DXLanguageType aLanguage)
        {
            return Localize(aLanguage, Title);
        }

        public string GetLocalizedDescription(DXLanguageType aLanguage)
        {
            return Localize(aLanguage, Description);
        }

        public string ResolveContentPath(string aRelativeFileName)
        {
            return Path.Combine(ContentPath, aRelativeFileName);
        }
    }
}
