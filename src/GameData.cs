namespace AssemblyCSharp
{
    /// <summary>
    /// The player's progress, saved as JSON by SaveLoadManager.
    /// </summary>
    [System.Serializable]
    public class GameData
    {
        public int unlocklevel;
        public int SecletedCar;

        /// <summary>
        /// Sets the starting values: level 1 unlocked, character 0.
        /// </summary>
        public void Intilize()
        {
            unlocklevel = 1;
            SecletedCar = 0;
        }
    }
}
