namespace InnerDemons
{
    static class TextBoxEnums
    {
        /// <summary>
        /// The elevator buttons the player starts with: 3 leads to the fire level, 9 to the Abyss.
        /// </summary>
        public enum TextBoxButtons
        {
            B = 3,
            DPAD = 9
        }
    }
}
