// The README's "Install referrer library (007)" example, word for word: it is compiled here and run by LibraryTests.
using Android.Content;
using Galvorio.Torrelio.Ads.Installreferrer.Api;

public class InstallReferrerReader : Java.Lang.Object, IInstallReferrerStateListener
{
    readonly InstallReferrerClient client;

    public InstallReferrerReader(Context context)
    {
        client = InstallReferrerClient.NewBuilder(context).Build();
        client.StartConnection(this);
    }

    public string Referrer { get; private set; }
    public long ClickSeconds { get; private set; }
    public long InstallBeginSeconds { get; private set; }

    public void OnInstallReferrerSetupFinished(int responseCode)
    {
        if (responseCode == InstallReferrerClient.InstallReferrerResponse.Ok)
        {
            ReferrerDetails details = client.InstallReferrer;
            Referrer = details.InstallReferrer;
            ClickSeconds = details.ReferrerClickTimestampSeconds;
            InstallBeginSeconds = details.InstallBeginTimestampSeconds;
        }
        client.EndConnection();
    }

    public void OnInstallReferrerServiceDisconnected() { }
}
