using System;
using System.Drawing;

namespace REMCommon.Overlay
{
    /// <summary>
    /// A mark drawn over the speech-map chart at a frequency and level: a phoneme (its text) or a
    /// picture of an everyday sound. Factory marks can't be edited or deleted.
    /// </summary>
    public class Overlay
    {
        public enum Type
        {
            Phoneme,
            Image
        }

        private readonly Type type;

        public Overlay(Type type)
            : this(type, Guid.NewGuid())
        {
        }

        public Overlay(Type type, Guid guid)
        {
            this.type = type;
            Guid = guid;
            Phoneme = string.Empty;
        }

        public Guid Guid { get; private set; }

        /// <summary>
        /// Whether the mark is a phoneme or a picture.
        /// </summary>
        public new Type GetType
        {
            get { return type; }
        }

        public double Frequency { get; set; }

        public double Intensity { get; set; }

        public string Phoneme { get; set; }

        public Bitmap Image { get; set; }

        public bool FactoryDefined { get; set; }
    }
}
