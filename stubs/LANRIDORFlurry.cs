// Stand-in for the analytics wrapper: sends nothing, prints the event.
using System;

public class LANRIDORFlurry
{
    public static LANRIDORFlurry Instance = new LANRIDORFlurry();

    public void pSetEventStr(string name)
    {
        Console.WriteLine("Analytics event: " + name);
    }
}
