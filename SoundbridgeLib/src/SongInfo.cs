/*
 * Serializable data holder describing one track: each private field is exposed through a plain
 * get/set property with no validation, and a new instance starts with every field at its default
 * (0, null or TimeSpan.Zero).
 */
using System;

namespace SoundbridgeLib
{
    /// <summary>
    /// Field-based serializers copy the private fields by name, so renaming a field changes the
    /// serialized form.
    /// </summary>
    [Serializable()]
    public class SongInfo
    {
        int id;
        TimeSpan trackLength;
        int year;
        int trackNumber;
        string format;
        string title;
        string artist;
        string genre;
        string composer;
        string songFormat;
        string formatDescription;
        string url;
        int bitRate;
        int sampleRate;
        /// <summary>
        /// Size is an int, so it cannot hold values above int.MaxValue (about 2 GB).
        /// </summary>
        int size;

        /// <summary>
        /// ID accepts any int, including zero or negatives; nothing here checks uniqueness.
        /// </summary>
        public int ID
        {
            set { id = value; }
            get { return id; }
        }
        public TimeSpan TrackLength
        {
            set { trackLength = value; }
            get { return trackLength; }
        }
        public int Year
        {
            set { year = value; }
            get { return year; }
        }
        public int TrackNumber
        {
            set { trackNumber = value; }
            get { return trackNumber; }
        }
        public string Format
        {
            set { format = value; }
            get { return format; }
        }
        public string Title
        {
            set { title = value; }
            get { return title; }
        }
        public string Artist
        {
            set { artist = value; }
            get { return artist; }
        }
        public string Genre
        {
            set { genre = value; }
            get { return genre; }
        }

        public string Composer
        {
            set { composer = value; }
            get { return composer; }
        }
        public string SongFormat
        {
            set { songFormat = value; }
            get { return songFormat; }
        }
        public string FormatDescription
        {
            set { formatDescription = value; }
            get { return formatDescription; }
        }
        public string Url
        {
            set { url = value; }
            get { return url; }
        }
        public int BitRate
        {
            set { bitRate = value; }
            get { return bitRate; }
        }
        public int SampleRate
        {
            set { sampleRate = value; }
            get { return sampleRate; }
        }
        public int Size
        {
            set { size = value; }
            get { return size; }
        }

        public SongInfo()
        {
        }
        /// <summary>
        /// Empty finalizer; because it is declared, the runtime registers each instance for
        /// finalization.
        /// </summary>
        ~SongInfo()
        {
        }
        /// <summary>
        /// Dispose is virtual and empty, and the class does not implement IDisposable, so a using
        /// statement cannot call it; subclasses may override it.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
