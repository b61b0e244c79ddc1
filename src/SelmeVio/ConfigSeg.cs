/*
 * A generic XML-serializable record that pairs a value with its maximum, its minimum and a
 * description, all stored as attributes.
 */
using System.Xml.Serialization;

namespace SelmeVio
{
    [XmlRoot("ConfigSeg")]
    public struct ConfigSeg<T>
    {
        [XmlAttribute("Value")]
        public T Value;

        [XmlAttribute("Max")]
        public T Max;

        [XmlAttribute("Min")]
        public T Min;

        [XmlAttribute("Des")]
        public string Des;
    }
}
