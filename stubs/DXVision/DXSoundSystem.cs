// Stand-in for the DXVision engine: the sound system. It plays nothing, but keeps the state the game reads: which
// sounds are playing (a sound lasts as long as its WAV or Ogg file says, loops until stopped), their volumes,
// fades and positions, the music slot, the listener and the 3D distances.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;

namespace DXVision
{
    public static class DXSoundSystem
    {
        static readonly object sync = new object();
        static readonly Dictionary<int, DXSound> sounds = new Dictionary<int, DXSound>();
        static readonly Dictionary<string, double> lastStart = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, double> lengths = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        static readonly List<DXSound> finishedToNotify = new List<DXSound>();
        static int nextId = 1;
        static int musicId;

        /// <summary>A sound started again within this many milliseconds of its last start is not started (0 is returned).</summary>
        public static int MinTimeBetweenPlayingTheSameSound { get; set; }
        public static float DefaultMinDistanceFor3DSounds { get; set; } = 1f;
        public static float DefaultMaxDistanceFor3DSounds { get; set; } = 30f;

        /// <summary>Where the listener is (the camera centre, in scene units) and how high above the scene.</summary>
        public static PointF ActorPosition { get; internal set; }
        public static float ActorHeight { get; set; }

        public static int CurrentSoundsCount
        {
            get { lock (sync) return sounds.Values.Count(s => !s.Finished); }
        }

        /// <summary>The file a sound name stands for: names are relative to the project's sounds folder.</summary>
        public static string GetRealFileName(string file)
        {
            if (string.IsNullOrEmpty(file) || Path.IsPathRooted(file))
                return file;
            string folder = DXProject.Current?.SoundsFolderName ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sounds");
            return Path.GetFullPath(Path.Combine(folder, file));
        }

        public static int PlaySound(string file, bool loop, int fadeInMs, float volume)
        {
            var sound = Start(file, loop, fadeInMs, volume);
            return sound == null ? 0 : sound.ID;
        }

        public static int PlaySound3D(string file, PointF scenePoint, bool loop, float? minDistance, float? maxDistance, float volume)
        {
            var sound = Start(file, loop, 0, volume);
            if (sound == null)
                return 0;
            sound.Is3D = true;
            sound.Position = scenePoint;
            sound.MinDistance = minDistance ?? DefaultMinDistanceFor3DSounds;
            sound.MaxDistance = maxDistance ?? DefaultMaxDistanceFor3DSounds;
            return sound.ID;
        }

        /// <summary>Starts the music: it takes the music slot, and the music that played there stops.</summary>
        public static int PlayMusic(string file, int fadeInMs, float volume, bool loop)
        {
            StopMusic(fadeInMs);
            var sound = Start(file, loop, fadeInMs, volume, true);
            if (sound == null)
                return 0;
            sound.IsMusic = true;
            musicId = sound.ID;
            return sound.ID;
        }

        public static void StopMusic(int fadeMs)
        {
            int id = musicId;
            musicId = 0;
            if (id != 0)
                StopSound(id, fadeMs);
        }

        static DXSound Start(string file, bool loop, int fadeInMs, float volume, bool ignoreRepeatLimit = false)
        {
            if (string.IsNullOrEmpty(file))
                return null;
            string real = GetRealFileName(file);
            double now = DXHelper_Environment.Ticks;
            lock (sync)
            {
                double last;
                if (!ignoreRepeatLimit && MinTimeBetweenPlayingTheSameSound > 0 && lastStart.TryGetValue(real, out last)
                    && now - last < MinTimeBetweenPlayingTheSameSound)
                    return null;
                lastStart[real] = now;
                var sound = new DXSound(nextId++, file, real, loop, fadeInMs > 0 ? 0f : volume, now, LengthOf(real));
                if (nextId == int.MaxValue)
                    nextId = 1;
                if (fadeInMs > 0)
                    sound.StartFade(volume, fadeInMs, false);
                sounds[sound.ID] = sound;
                return sound;
            }
        }

        /// <summary>Stops the sound, fading it out over fadeMs first.</summary>
        public static void StopSound(int id, int fadeMs)
        {
            DXSound sound;
            lock (sync)
            {
                if (!sounds.TryGetValue(id, out sound) || sound.Finished)
                    return;
                if (fadeMs > 0)
                {
                    sound.StartFade(0f, fadeMs, true);
                    return;
                }
            }
            Finish(sound);
        }

        /// <summary>Stops every sound playing the file.</summary>
        public static void StopSound(string file, int fadeMs)
        {
            foreach (var id in IDsOf(file))
                StopSound(id, fadeMs);
        }

        public static void StopAllSounds(int fadeMs)
        {
            int[] ids;
            lock (sync)
                ids = sounds.Keys.ToArray();
            foreach (var id in ids)
                StopSound(id, fadeMs);
        }

        public static bool IsSoundPlaying(int id)
        {
            Update();
            lock (sync)
            {
                DXSound sound;
                return sounds.TryGetValue(id, out sound) && !sound.Finished;
            }
        }

        public static bool IsSoundPlaying(string file)
        {
            Update();
            return IDsOf(file).Length > 0;
        }

        /// <summary>The id of a sound playing the file (0 when none plays it).</summary>
        public static int GetIDSoundFromFile(string file)
        {
            return IDsOf(file).FirstOrDefault();
        }

        public static DXSound GetSoundFromID(int id)
        {
            lock (sync)
            {
                DXSound sound;
                return sounds.TryGetValue(id, out sound) && !sound.Finished ? sound : null;
            }
        }

        public static void SetSoundVolume(int id, float volume)
        {
            var sound = GetSoundFromID(id);
            if (sound != null)
                sound.Volume = volume;
        }

        public static float GetSoundVolume(int id)
        {
            var sound = GetSoundFromID(id);
            return sound == null ? 0f : sound.Volume;
        }

        public static void SetSoundPosition(int id, PointF scenePoint)
        {
            var sound = GetSoundFromID(id);
            if (sound != null)
                sound.Position = scenePoint;
        }

        static int[] IDsOf(string file)
        {
            if (string.IsNullOrEmpty(file))
                return new int[0];
            string real = GetRealFileName(file);
            lock (sync)
                return sounds.Values.Where(s => !s.Finished && string.Equals(s.RealFile, real, StringComparison.OrdinalIgnoreCase))
                    .Select(s => s.ID).ToArray();
        }

        static void Finish(DXSound sound)
        {
            lock (sync)
            {
                if (sound.Finished)
                    return;
                sound.Finished = true;
                sounds.Remove(sound.ID);
                if (musicId == sound.ID)
                    musicId = 0;
            }
            lock (finishedToNotify)
                finishedToNotify.Add(sound);
        }

        static void Update()
        {
            double now = DXHelper_Environment.Ticks;
            List<DXSound> ended = null;
            lock (sync)
                foreach (var sound in sounds.Values)
                    if (!sound.Update(now))
                        (ended ?? (ended = new List<DXSound>())).Add(sound);
            if (ended != null)
                foreach (var sound in ended)
                    Finish(sound);
        }

        /// <summary>Advances fades, ends finished sounds and calls their OnFinish (the game loop calls it each frame).</summary>
        internal static void Engine_Update()
        {
            var scene = DXScene.Current;
            if (scene != null)
                ActorPosition = scene.CameraCenter;
            Update();
            DXSound[] finished;
            lock (finishedToNotify)
            {
                finished = finishedToNotify.ToArray();
                finishedToNotify.Clear();
            }
            foreach (var sound in finished)
            {
                var onFinish = sound.OnFinish;
                if (onFinish == null)
                    continue;
                try { onFinish(sound); }
                catch (Exception e) { DXLog.Write("Sound OnFinish failed", e); }
            }
        }

        /// <summary>The length of a sound file in ms, read from its WAV or Ogg Vorbis header (0 when it cannot be read).</summary>
        static double LengthOf(string file)
        {
            lock (lengths)
            {
                double length;
                if (lengths.TryGetValue(file, out length))
                    return length;
                length = 0;
                try
                {
                    if (File.Exists(file))
                        length = ReadLength(file);
                }
                catch (Exception)
                {
                    length = 0;
                }
                lengths[file] = length;
                return length;
            }
        }

        static double ReadLength(string file)
        {
            byte[] data = File.ReadAllBytes(file);
            if (data.Length >= 44 && Encoding.ASCII.GetString(data, 0, 4) == "RIFF" && Encoding.ASCII.GetString(data, 8, 4) == "WAVE")
            {
                int byteRate = BitConverter.ToInt32(data, 28);
                int pos = 12;
                while (pos + 8 <= data.Length)
                {
                    string id = Encoding.ASCII.GetString(data, pos, 4);
                    int size = BitConverter.ToInt32(data, pos + 4);
                    if (id == "data")
                        return byteRate > 0 ? size * 1000.0 / byteRate : 0;
                    pos += 8 + size + (size & 1);
                }
                return 0;
            }
            if (data.Length >= 40 && Encoding.ASCII.GetString(data, 0, 4) == "OggS")
            {
                int vorbis = IndexOf(data, Encoding.ASCII.GetBytes("\u0001vorbis"), 0);
                if (vorbis < 0 || vorbis + 16 > data.Length)
                    return 0;
                int sampleRate = BitConverter.ToInt32(data, vorbis + 12);
                for (int i = data.Length - 14; i >= 0; i--)
                {
                    if (data[i] == 'O' && data[i + 1] == 'g' && data[i + 2] == 'g' && data[i + 3] == 'S')
                    {
                        long granule = BitConverter.ToInt64(data, i + 6);
                        return sampleRate > 0 && granule > 0 ? granule * 1000.0 / sampleRate : 0;
                    }
                }
            }
            return 0;
        }

        static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
