/*
 * Base for SPI phases: loads an ordered list of sections from XML, and the one section marked Fill
 * absorbs whatever length the phase is given beyond the other sections. The constructor records
 * the fixed width, finds the Fill section and applies the Length attribute, which defaults to 8.
 * GetValue then packs every section, first to last, from the most significant bit downward into a
 * vector of the phase length.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;

namespace DortaTor.Protocols.Spi
{
    /// <summary>
    /// Collection of SPI phases into a single group.
    /// </summary>
    public abstract class SpiPhase
    {
        private List<SpiSection> _sections;
        private SpiSection _fillSection;
        private int _length;
        private int _fixedLength;
        private bool _stall;

        protected SpiPhase(XElement elem)
        {
            // The child is looked up in the element's default namespace, so a Sections element in
            // another namespace is not found.
            XElement sectionsElem = elem.Element(XName.Get("Sections", elem.GetDefaultNamespace().NamespaceName));
            if (sectionsElem != null)
            {
                _sections = XPropertyLoader.CreateInstanceList<SpiSection>(sectionsElem);
            }
            else
            {
                _sections = new List<SpiSection>();
            }

            // There must be at least one section.
            if (_sections.Count == 0)
            {
                throw new ArgumentException(string.Format("{0} element muast contain \"Sections\" element with at least one section.", elem.Name.LocalName));
            }

            // Save the total length of non-Fill sections. The Fill section will have its length adjusted if a phase length is applied.
            _fixedLength = (from s in _sections where s.Fill != true select s.Length).Sum();

            // There must be one and only one section with Fill set to true.
            try { _fillSection = (from s in _sections where s.Fill == true select s).SingleOrDefault(); }
            catch (InvalidOperationException)
            {
                throw new ArgumentException(string.Format("{0} element can contain only one section with Fill property set to true.", elem.Name.LocalName));
            }

            // Runs after _fillSection is known; with no Fill section it throws, so a phase without
            // one fails to construct.
            _SetLength(XPropertyLoader.GetAttribute(elem, "Length", 8));
            // A missing Stall attribute keeps false, the field's default.
            _stall = XPropertyLoader.GetAttribute(elem, "Stall", _stall);
        }

        public List<SpiSection> Sections { get { return _sections; } }

        public bool Stall
        {
            get { return _stall; }
            set { _stall = value; }
        }

        protected int Length
        {
            get { return _length; }
            set { _SetLength(value); }
        }

        /// <summary>
        /// Sum of the lengths of sections not marked Fill, taken once at construction; any phase
        /// length must exceed it.
        /// </summary>
        protected int FixedLength { get { return _fixedLength; } }

        public BitVector GetValue(bool lsbFirst)
        {
            int high = _length - 1;
            BitVector result = new BitVector(_length);
            BitVector tmp;

            foreach (SpiSection s in _sections)
            {
                tmp = s.Value;
                // For a 10 bit phase with sections of 2 and 8 bits, the first fills bits 9..8 and
                // the second bits 7..0.
                result[high, high - tmp.Length + 1] = tmp;
                high -= tmp.Length;
            }

            return result;
        }

        private void _SetLength(int value)
        {
            if (_fillSection != null)
            {
                // Strictly greater: with 2 fixed bits, a length of 3 gives a 1 bit Fill section
                // while 2 throws.
                if (value > _fixedLength)
                {
                    _length = value;
                    _fillSection.Length = _length - _fixedLength;
                }
                else
                {
                    throw new InvalidOperationException("Length value must be greater than the length of the fixed portion of the SpiPhase.");
                }
            }
            else
            {
                throw new InvalidOperationException("A SpiSection must have Fill property set to true in order to assign SpiPhase length.");
            }
        }
    }
}
