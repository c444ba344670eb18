using System.Collections.Generic;

namespace Dratalix.CS.DaliGwDca
{
    /// <summary>
    /// Manages the DALI scenes.
    /// </summary>
    public interface IDaliSceneManager
    {
        IList<DaliScene> Scenes { get; }
    }

    /// <summary>
    /// Holds the DALI scenes that its creator puts in.
    /// </summary>
    public class DaliSceneManager : IDaliSceneManager
    {
        public IList<DaliScene> Scenes { get; } = new List<DaliScene>();
    }
}
