// Stand-in for the TalkingData analytics SDK (TalkingDataGA, TDGAAccount), used by GoGame and
// StartGame. No server: each call is written to the console as an event line.
using System;

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId)
    {
        Console.WriteLine("TalkingData: start " + appId + " " + channelId);
    }

    public static void OnEnd()
    {
        Console.WriteLine("TalkingData: end");
    }

    public static string GetDeviceId()
    {
        return Environment.MachineName;
    }
}

public enum AccountType
{
    ANONYMOUS
}

public class TDGAAccount
{
    readonly string id;

    TDGAAccount(string accountId)
    {
        id = accountId;
    }

    public static TDGAAccount SetAccount(string accountId)
    {
        Console.WriteLine("TalkingData: account " + accountId);
        return new TDGAAccount(accountId);
    }

    public void SetAccountType(AccountType type)
    {
        Console.WriteLine("TalkingData: account " + id + " type " + type);
    }

    public void SetLevel(int level)
    {
        Console.WriteLine("TalkingData: account " + id + " level " + level);
    }
}
