namespace SaveLoadSystem
{
    public static class SaveSystem
    {
        // Layer indices, as in the project's layer table.
        public enum LayerMasks
        {
            SlideTraverse = 16
        }
    }
}
