// Stand-in for the DXVision engine: the game's asset project. Its images, sprites, clips, GIFs and text styles are
// blank placeholders made the first time an id (or name) is asked for and cached; its entity templates are read
// from Data/EntityTemplates.csv (columns ID, Name, Class; optional Category, Width and Height in cells, and
// Components: the template's component classes separated by ';'; Configuration: settings of the components' template
// configurations, "Component.Property=Value" separated by ';', a clip given by its name; PhysicalType: the body type). The sprite sheets are read from Data/Sprites;
// a level asked for by name is read from its level file in Data/Levels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DXVision
{
    public class DXProject
    {
        /// <summary>File of the entity templates, under the program folder.</summary>
        internal const string EntityTemplatesFile = "Data/EntityTemplates.csv";

        /// <summary>Folder of the project's level files, under the program folder.</summary>
        internal const string LevelsFolder = "Data/Levels";

        static readonly object currentLock = new object();
        static DXProject current;
        static readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();

        readonly object sync = new object();
        readonly Dictionary<ulong, DXProjectSprite> sprites = new Dictionary<ulong, DXProjectSprite>();
        readonly Dictionary<ulong, DXProjectClip> clips = new Dictionary<ulong, DXProjectClip>();
        readonly Dictionary<ulong, DXProjectGIF> gifs = new Dictionary<ulong, DXProjectGIF>();
        readonly Dictionary<ulong, DXTextRenderer> textRenderers = new Dictionary<ulong, DXTextRenderer>();
        Dictionary<ulong, DXEntityTemplate> entityTemplates;
        Dictionary<string, List<string>> soundListPerFolder;

        internal DXProject()
        {
            FileName = string.Empty;
            SpritesFolderName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Sprites");
            SoundsFolderName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZXGame_Data", "Sounds");
            SpriteImageCategoryName = "Sprites";
        }

        /// <summary>The loaded project; made (empty) on first use.</summary>
        public static DXProject Current
        {
            get
            {
                lock (currentLock)
                {
                    if (current == null)
                        current = new DXProject();
                    return current;
                }
            }
            private set
            {
                lock (currentLock)
                    current = value;
            }
        }

        /// <summary>The project of that id: the stand-in holds one project, the current one.</summary>
        public static DXProject FromID(ulong id)
        {
            return Current;
        }

        /// <summary>Opens a project file and makes it current. Its assets are placeholders, as for every project.</summary>
        public static DXProject LoadFromFile(string fileName)
        {
            var project = new DXProject();
            project.FileName = fileName ?? string.Empty;
            Current = project;
            return project;
        }

        /// <summary>The .NET type named (full or short name) in the loaded assemblies; null for an empty or unknown name.</summary>
        public static Type EntityTypeFromString(string typeName)
        {
            if (string.IsNullOrWhiteSpace(typeName))
                return null;
            typeName = typeName.Trim();
            lock (typesByName)
            {
                Type type;
                if (typesByName.TryGetValue(typeName, out type))
                    return type;
                type = FindType(typeName);
                typesByName[typeName] = type;
                return type;
            }
        }

        /// <summary>The type of that full name; else the type of that short name, an entity class first.</summary>
        static Type FindType(string typeName)
        {
            Type byShortName = null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                catch (NotSupportedException)
                {
                    continue;
                }
                foreach (var type in types)
                {
                    if (type.FullName == typeName)
                        return type;
                    if (type.Name == typeName && (byShortName == null
                        || (!typeof(DXEntity).IsAssignableFrom(byShortName) && typeof(DXEntity).IsAssignableFrom(type))))
                        byShortName = type;
                }
            }
            return byShortName;
        }

        /// <summary>A stable id for an asset asked for by name (64-bit FNV-1a of the name).</summary>
        static ulong IDFromName(string name)
        {
            ulong hash = 14695981039346656037UL;
            foreach (char c in name ?? string.Empty)
            {
                hash ^= c;
                hash *= 1099511628211UL;
            }
            return hash;
        }

        internal string FileName { get; private set; }

        public string SpritesFolderName { get; private set; }

        public string SoundsFolderName { get; private set; }

        /// <summary>Name of the category holding the sprite images.</summary>
        public string SpriteImageCategoryName { get; private set; }

        /// <summary>The gallery images made so far, by id.</summary>
        public Dictionary<ulong, DXProjectImage> ImageGallery { get; } = new Dictionary<ulong, DXProjectImage>();

        public List<DXProjectCategory> Categories { get; } = new List<DXProjectCategory>();

        /// <summary>The project's levels by id: a level asked for by id is made blank on first use.</summary>
        public TLevels Levels { get; } = new TLevels();

        /// <summary>Levels by id, made blank (named by the id) the first time an id is read.</summary>
        public class TLevels : Dictionary<ulong, DXLevel>
        {
            public new DXLevel this[ulong id]
            {
                get
                {
                    lock (this)
                    {
                        DXLevel level;
                        if (!TryGetValue(id, out level))
                        {
                            level = new DXLevel();
                            level.ID = id;
                            level.Name = id.ToString(CultureInfo.InvariantCulture);
                            Add(id, level);
                        }
                        return level;
                    }
                }
                set
                {
                    lock (this)
                        base[id] = value;
                }
            }
        }

        /// <summary>Colours of the level editor's pencils, by pencil name.</summary>
        public Dictionary<string, Color> PencilColors { get; } = new Dictionary<string, Color>();

        /// <summary>Sound file names (relative to the sounds folder) per sub-folder of the sounds folder.</summary>
        public Dictionary<string, List<string>> SoundListPerFolder
        {
            get
            {
                lock (sync)
                {
                    if (soundListPerFolder == null)
                    {
                        soundListPerFolder = new Dictionary<string, List<string>>();
                        if (Directory.Exists(SoundsFolderName))
                        {
                            foreach (var folder in Directory.GetDirectories(SoundsFolderName))
                            {
                                soundListPerFolder[Path.GetFileName(folder)] = Directory
                                    .GetFiles(folder, "*", SearchOption.AllDirectories)
                                    .Select(file => file.Substring(SoundsFolderName.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar))
                                    .OrderBy(file => file, StringComparer.Ordinal)
                                    .ToList();
                            }
                        }
                    }
                    return soundListPerFolder;
                }
            }
        }

        /// <summary>The entity templates by id, read from <see cref="EntityTemplatesFile"/> on first use.</summary>
        public Dictionary<ulong, DXEntityTemplate> EntityTemplates
        {
            get
            {
                lock (sync)
                {
                    if (entityTemplates == null)
                        entityTemplates = LoadEntityTemplates(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, EntityTemplatesFile));
                    return entityTemplates;
                }
            }
        }

        Dictionary<ulong, DXEntityTemplate> LoadEntityTemplates(string fileName)
        {
            var result = new Dictionary<ulong, DXEntityTemplate>();
            if (!File.Exists(fileName))
            {
                DXLog.Write("Entity templates file not found: " + fileName);
                return result;
            }
            var table = DXTable.FromCSV(fileName, ",");
            bool hasCategory = table.Cols.ContainsKey("Category");
            bool hasSize = table.Cols.ContainsKey("Width") && table.Cols.ContainsKey("Height");
            bool hasComponents = table.Cols.ContainsKey("Components");
            bool hasConfiguration = table.Cols.ContainsKey("Configuration");
            bool hasPhysicalType = table.Cols.ContainsKey("PhysicalType");
            foreach (var row in table.Rows)
            {
                ulong id = ulong.Parse(row.Key, NumberStyles.Integer, CultureInfo.InvariantCulture);
                string className = table[row.Key, "Class"];
                Type entityClass = EntityTypeFromString(className);
                if (entityClass == null)
                    throw new InvalidDataException(fileName + ": template " + row.Key + " names an unknown class '" + className + "'.");
                var template = new DXEntityTemplate(id, table[row.Key, "Name"], entityClass);
                result.Add(id, template);
                if (hasSize && !string.IsNullOrWhiteSpace(table[row.Key, "Width"]) && !string.IsNullOrWhiteSpace(table[row.Key, "Height"]))
                    template.Size = new SizeF(float.Parse(table[row.Key, "Width"], CultureInfo.InvariantCulture), float.Parse(table[row.Key, "Height"], CultureInfo.InvariantCulture));
                if (hasComponents)
                    foreach (string componentName in (table[row.Key, "Components"] ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Type componentClass = EntityTypeFromString(componentName);
                        if (componentClass == null || !typeof(DXComponent).IsAssignableFrom(componentClass))
                            throw new InvalidDataException(fileName + ": template " + row.Key + " names an unknown component '" + componentName + "'.");
                        template.AddComponent((DXComponent)Activator.CreateInstance(componentClass, true));
                    }
                if (hasConfiguration)
                    foreach (string setting in (table[row.Key, "Configuration"] ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        SetTemplateConfiguration(template, setting.Trim(), fileName);
                if (hasPhysicalType && !string.IsNullOrWhiteSpace(table[row.Key, "PhysicalType"]))
                    template.PhysicalType = (DXBodyType)Enum.Parse(typeof(DXBodyType), table[row.Key, "PhysicalType"], true);
                if (hasCategory && !string.IsNullOrWhiteSpace(table[row.Key, "Category"]))
                {
                    var category = CategoryFromName(table[row.Key, "Category"]);
                    category.EntityTemplates.Add(template);
                    template.Category = category;
                }
            }
            return result;
        }

        /// <summary>Sets one value of a component's template configuration, written "Component.Property=Value".</summary>
        void SetTemplateConfiguration(DXEntityTemplate template, string setting, string fileName)
        {
            int dot = setting.IndexOf('.'), equals = setting.IndexOf('=');
            Type componentClass = dot > 0 ? EntityTypeFromString(setting.Substring(0, dot)) : null;
            var configuration = componentClass != null && equals > dot ? template.GetComponentTemplateConfiguration(componentClass) : null;
            var property = configuration?.GetType().GetProperty(setting.Substring(dot + 1, equals - dot - 1).Trim());
            if (property == null)
                throw new InvalidDataException(fileName + ": template " + template.ID + " has an unknown configuration '" + setting + "'.");
            string text = setting.Substring(equals + 1).Trim();
            property.SetValue(configuration, property.PropertyType == typeof(string) ? text : property.PropertyType == typeof(DXProjectClip) ? ClipFromName(text)
                : System.ComponentModel.TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(text));
        }

        public DXEntityTemplate EntityTemplateFromID(ulong id)
        {
            DXEntityTemplate template;
            EntityTemplates.TryGetValue(id, out template);
            return template;
        }

        public DXEntityTemplate EntityTemplateFromName(string name)
        {
            return EntityTemplates.Values.FirstOrDefault(t => t.Name == name);
        }

        /// <summary>The category of that name, made (empty) on first use.</summary>
        public DXProjectCategory CategoryFromName(string name)
        {
            lock (sync)
            {
                var category = Categories.FirstOrDefault(c => c.Name == name);
                if (category == null)
                {
                    category = new DXProjectCategory(name);
                    Categories.Add(category);
                }
                return category;
            }
        }

        public DXImage ImageFromID(ulong id)
        {
            return ImageGalleryFromID(id).Image;
        }

        public DXProjectImage ImageGalleryFromID(ulong id)
        {
            lock (sync)
            {
                DXProjectImage image;
                if (!ImageGallery.TryGetValue(id, out image))
                {
                    image = new DXProjectImage(id);
                    ImageGallery.Add(id, image);
                    image.Category = CategoryFromName(string.Empty);
                    image.Category.Images.Add(image);
                }
                return image;
            }
        }

        /// <summary>The gallery image of that name; a placeholder of that name is made on first use.</summary>
        public DXProjectImage ProjectImageFromName(string name)
        {
            return FromName(ImageGallery, name, ImageGalleryFromID, null);
        }

        public DXProjectSprite SpriteFromID(ulong id)
        {
            return FromCache(sprites, id, i => new DXProjectSprite(i));
        }

        public DXProjectSprite SpriteFromName(string name)
        {
            return FromName(sprites, name, SpriteFromID, null);
        }

        public DXProjectClip ClipFromID(ulong id)
        {
            return FromCache(clips, id, i => ReadLayout(new DXProjectClip(i), i.ToString(CultureInfo.InvariantCulture)));
        }

        public DXProjectClip ClipFromName(string name)
        {
            return FromName(clips, name, ClipFromID, clip => ReadLayout(clip, name));
        }

        /// <summary>The clip's layout, where the game's data gives it (Data/Clips/&lt;name or id&gt;.txt), one a line: the clip's design
        /// size (width and height in units), or one of its objects by name, with, for a part that needs a size of its own, its area
        /// in the clip (x, y, width and height as fractions of the clip).</summary>
        static DXProjectClip ReadLayout(DXProjectClip clip, string name)
        {
            string layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Clips", name + ".txt");
            if (File.Exists(layout))
                foreach (string[] line in File.ReadAllLines(layout).Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).Where(l => l.Length > 0))
                {
                    float[] numbers = line.Select(v => float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : 0).ToArray();
                    if (line.Length == 2)
                        clip.Size = new SizeF(numbers[0], numbers[1]);
                    else
                        clip.ObjectByName(line[0]);
                    if (line.Length == 5)
                        clip.Engine_PartAreas[line[0]] = new RectangleF(numbers[1], numbers[2], numbers[3], numbers[4]);
                }
            return clip;
        }

        public DXProjectGIF GIFFromID(ulong id)
        {
            return FromCache(gifs, id, i => new DXProjectGIF(i));
        }

        public DXTextRenderer TextRendererFromID(ulong id)
        {
            return FromCache(textRenderers, id, i => new DXTextRenderer(i));
        }

        /// <summary>The level of that name, read anew from its file in <see cref="LevelsFolder"/> (named after it, in the form in
        /// which the game saves a level: the file's "Data" entry holds the level or has it as its Level) and kept among the
        /// project's levels under its id.</summary>
        public DXLevel LevelFromName(string name)
        {
            object data = Serialization.ZipSerializer.ReadCrypted(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LevelsFolder, name + ".tablevel"), "Data");
            var level = data as DXLevel ?? (DXLevel)data.GetType().GetProperty("Level").GetValue(data);
            level.Name = name;
            Levels[level.ID] = level;
            return level;
        }

        /// <summary>The element of that name; a placeholder of that name is made on first use (and given to made).</summary>
        T FromName<T>(Dictionary<ulong, T> cache, string name, Func<ulong, T> fromID, Action<T> made) where T : DXProjectElement
        {
            lock (sync)
            {
                var element = cache.Values.FirstOrDefault(e => e.Name == name);
                if (element == null)
                {
                    element = fromID(IDFromName(name));
                    element.Name = name;
                    made?.Invoke(element);
                }
                return element;
            }
        }

        T FromCache<T>(Dictionary<ulong, T> cache, ulong id, Func<ulong, T> create)
        {
            lock (sync)
            {
                T element;
                if (!cache.TryGetValue(id, out element))
                {
                    element = create(id);
                    cache.Add(id, element);
                }
                return element;
            }
        }
    }
}
