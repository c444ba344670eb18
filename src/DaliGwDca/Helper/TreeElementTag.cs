namespace Dratalix.CS.DaliGwDca.Helper
{
    /// <summary>
    /// Tag-Objekt betreffend ein Element der Baumstruktur.
    /// </summary>
    public class TreeElementTag
    {
        /// <summary>
        /// Gibt den Typ des Elements der Baumstruktur.
        /// </summary>
        public EnumTreeElementType TreeElementType
        { 
            // This is tetUnknown when the default constructor was used.
            get { return m_eTreeElementType; }
        }
        /// <summary>
        /// Gibt das Dali-Geraet wieder.
        /// </summary>
        public IDaliBaseDevice Device
        {
            // This is null when the tag was built with the default or the type-only constructor,
            // so callers must check it before use.
            get { return m_daliBaseDevice; }
        }
        /// <summary>
        /// Gibt den der Typ des Elements der Baumstruktur an.
        /// </summary>
        private EnumTreeElementType m_eTreeElementType;
        /// <summary>
        /// Gibt das Dali-Geraet wieder.
        /// </summary>
        private IDaliBaseDevice m_daliBaseDevice;
        /// <summary>
        /// Der Defaultkonstruktor.
        /// </summary>
        public TreeElementTag()
            : this(EnumTreeElementType.tetUnknown,null)
        {
        }
        /// <summary>
        /// Der Konstruktor mit dem Typ des Objektes.
        /// </summary>
        /// <param name="_eTreeElementType">Der Typ des Elementes in der Baumstruktur</param>
        public TreeElementTag(EnumTreeElementType _eTreeElementType)
            : this(_eTreeElementType,null)
        {
        }
        /// <summary>
        /// Der Konstruktor mit dem Typ des Objektes, und Dali-Geraet.
        /// </summary>
        /// <param name="_eTreeElementType">Der Typ des Elementes in der Baumstruktur</param>
        /// <param name="_daliBaseDevice">Das Dali-Geraet</param>
        public TreeElementTag(EnumTreeElementType _eTreeElementType,IDaliBaseDevice _daliBaseDevice)
        {
            // Both fields are set only here and have no setters, so a tag never changes after
            // construction.
            m_eTreeElementType=_eTreeElementType;
            m_daliBaseDevice= _daliBaseDevice;           
        }
        /// <summary>
        /// Prueft ob das angegebene Element des Dali-Baumes ein virtuelles Dali-Geraet ist.
        /// </summary>
        /// <param name="_teType">Der Typ des Dali-Baum-Elementes</param>
        /// <returns>true wenn virtuelles Geraet, ansonsten false</returns>
        public static bool IsVirtualDaliDeviceType(EnumTreeElementType _teType)
        {

            bool blnRet=false; 
            // Only the two virtual kinds return true. Every other value, including tetUnknown and
            // values outside the enum, falls through to false.
            switch (_teType)
            {
                case EnumTreeElementType.tetDaliVirtualRGBWDevice:                    
                case EnumTreeElementType.tetDaliVirtualWWCWDevice:
                    blnRet= true;
                    break;
            }
            return blnRet;
        }
        /// <summary>
        /// Prueft ob das angegebene Element des Dali-Baumes ein reales Dali-Geraet ist.
        /// </summary>
        /// <param name="_teType">Der Typ des Dali-Baum-Elementes</param>
        /// <returns>true wenn reales Geraet, ansonsten false</returns>
        public static bool IsRealDaliDeviceType(EnumTreeElementType _teType)
        {
            bool blnRet = false;
            // Only tetDaliRealDevice counts as real, so no kind is both real and virtual, and
            // tetUnknown is neither.
            switch (_teType)
            {
                case EnumTreeElementType.tetDaliRealDevice:                
                    blnRet = true;
                    break;
            }
            return blnRet;
        }
    }
}
