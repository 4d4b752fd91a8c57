namespace PDF_Cutter
{
    // Brightness, contrast and gamma (0-254) set by the window that opens the dialog; 127 is neutral.
    public static class brig
    {
        public static int BRIGHNESS = 127;
        public static int CONTRAST = 127;
        public static int GAMMA = 127;
    }
}
