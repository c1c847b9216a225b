// Stand-in for the fighting engine: player 1's life, which whoever plays the fight sets, and the
// end of the fight, printed. No fighting is simulated.
using System;

public class UFE
{
    public class Player
    {
        public float currentLifePoints;
    }

    public static Player player1 = new Player();

    public static Player GetPlayer1()
    {
        return player1;
    }

    public static void EndGame()
    {
        Console.WriteLine("UFE: fight ended");
    }
}
