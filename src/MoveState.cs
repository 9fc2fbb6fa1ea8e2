namespace JetpackMan
{
    /// <summary>
    /// The facing codes used across the game: 0 left, 1 up, 2 right, 3 down.
    /// </summary>
    enum MoveState
    {
        Left,
        Up,
        Right,
        Down
    }
}
