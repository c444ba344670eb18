namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// A DALI scene with its number (0-15).
    /// </summary>
    public class DaliScene
    {
        public DaliScene(string _sName, byte _bNumber)
        {
            Name = _sName;
            Number = _bNumber;
        }

        public string Name { get; private set; }

        public byte Number { get; private set; }
    }
}
