namespace vec.royale
{
    // The arrow above a teammate shows the same number as its label.
    public class ArrowFriendsSc : TextWor
    {
    }
}
