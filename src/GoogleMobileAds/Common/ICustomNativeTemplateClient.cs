namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    // Client that handles native template ads.
    public interface ICustomNativeTemplateClient
    {
        // Gets the id that corresponds with this ad's format.
        string GetTemplateId();

        // Gets the image content corresponding with the given assetName in bytes.
        byte[] GetImageByteArray(string key);

        // Gets all of the assetNames corresponding with the images in this ad.
        List<string> GetAvailableAssetNames();

        // Gets the text content corresponding with this key.
        string GetText(string key);

        // Performs a custom click action.
        void PerformClick(string assetName);

        // Records custom impression.
        void RecordImpression();
    }
}
