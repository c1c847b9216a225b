// Stand-in for the ad SDK: shows no ad, prints the placement asked for, and hands back the policy
// URL it is configured with.
using System;

public class GBNHZshow
{
    public static GBNHZshow Instance = new GBNHZshow();

    public void Show(string placement)
    {
        Console.WriteLine("Ad shown: " + placement);
    }
}

public class GBNHZinit
{
    /// <summary>
    /// The policy URL the SDK is configured with; empty until set.
    /// </summary>
    public static string urlPolicy = "";

    public static string GetUrlPolicy()
    {
        return urlPolicy;
    }
}
