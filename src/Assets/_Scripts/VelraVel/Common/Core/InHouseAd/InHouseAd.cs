/*
 * Fetches a promotional banner over HTTP and hands its texture and click-through URL to a caller.
 * LoadAd, reached through the singleton Instance whose Awake runs Initialise, declines on
 * unsupported platforms. Otherwise it starts a coroutine that downloads a JSON list of promotions
 * for the configured game identifier and parses it with the custom FullSerializer converter below.
 * It then picks the first promotion that has a banner of the requested size and downloads that
 * image. Every failure path logs or stops quietly, so the callback runs only on full success.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using FullSerializer;
using VelraVel.Common.Core.Extension_Methods;
using VelraVel.Common.Core.Utils;
using UnityEngine;

#endregion

namespace VelraVel.Common.Core.InHouseAd
{
    public class InHouseAd : SingletonMonoBehaviour<InHouseAd>
    {
        #region Fields

        private const string BaseUrl = "https://promotion.example/";

        private static readonly fsSerializer FsSerializer = new fsSerializer();
        /// <summary>
        /// Appended directly to BaseUrl, with no separator or escaping, to build the promotions
        /// request address.
        /// </summary>
        [SerializeField] private string _gameIdentifier;

        /// <summary>
        /// Set once in Initialise. While it is false, LoadAd logs and returns without ever calling
        /// the callback.
        /// </summary>
        private bool _isInHouseAdSupported;
        /// <summary>
        /// These hold the result of the latest successful load; each load overwrites them.
        /// </summary>
        private Texture2D _inHouseAdTexture;
        private string _inHouseAdUrl;

        #endregion

        #region Load ad method

        public void LoadAd(AdSize adSize, Action<Texture2D, string> callback)
        {
            if (!_isInHouseAdSupported)
            {
                Debug.Log($"In house ad is not supported on {Application.platform}");
                return;
            }
            StartCoroutine(LoadAdCoroutine(adSize, callback));
        }

        #endregion

        #region Initialisation and clean up

        /// <summary>
        /// Called by the base class Awake for the surviving instance. In the editor any platform
        /// counts as supported; in a player build only Android and iOS do.
        /// </summary>
        protected override void Initialise()
        {
            if (Application.isEditor)
            {
                _isInHouseAdSupported = true;
                Debug.Log($"The game is playing in the editor.\n_isInHouseAdSupported initialised with: \"{_isInHouseAdSupported}\"\n_isInHouseAdSupported initilaised with: \"{_gameIdentifier}\"");
                return;
            }
            _isInHouseAdSupported = Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
        }

        #endregion

        #region Load ad coroutine

        private IEnumerator LoadAdCoroutine(AdSize adSize, Action<Texture2D, string> callback)
        {
            // The using block disposes the request when the coroutine leaves it, including through
            // yield break.
            using (var request = new WWW(BaseUrl + _gameIdentifier))
            {
                yield return request;

                // Unable to load ad.
                if (request.error != null)
                {
                    Debug.Log(request.error);
                    yield break;
                }

                InHouseAdServerJsonResponse serverResponse = null;
                // The returned fsResult is ignored; the converter below fills serverResponse.
                FsSerializer.TryDeserialize(fsJsonParser.Parse(request.text), ref serverResponse);

                // Server returns error.
                if (serverResponse.Error)
                {
                    Debug.Log(serverResponse.ErrorMessage);
                    yield break;
                }

                // Server returns empty list.
                if (serverResponse.Promotions.Count == 0)
                    yield break;


                string textureUrl = null;

                // The first match wins. With promotions A (no MediumRectangle) and B (has one),
                // B's banner and target are taken and the loop stops.
                foreach (var promotion in serverResponse.Promotions)
                {
                    if (!promotion.Banners.ContainsKey(adSize))
                        continue;

                    textureUrl = promotion.Banners[adSize];
                    _inHouseAdUrl = promotion.Target;
                    break;
                }

                // No promotion offers a banner of this size.
                if (textureUrl == null)
                    yield break;

                // The second request downloads the chosen image, which textureRequest.texture
                // decodes into a Texture2D.
                using (var textureRequest = new WWW(textureUrl))
                {
                    yield return textureRequest;

                    // Unable to load texture.
                    if (textureRequest.error != null)
                    {
                        Debug.Log(textureRequest.error);
                        yield break;
                    }
                    _inHouseAdTexture = textureRequest.texture;

                    // Invoke the callback with texture and url passed.
                    callback?.Invoke(_inHouseAdTexture, _inHouseAdUrl);
                }
            }
        }

        #endregion

        #region Private converted classes

        /// <summary>
        /// This type is read through the converter below instead of the reflection-based field
        /// mapping.
        /// </summary>
        [fsObject(Converter = typeof(InHouseAdServerJsonResponseConverter))]
        private class InHouseAdServerJsonResponse
        {
            public bool Error { get; set; }
            public string ErrorMessage { get; set; }
            public List<Promotion> Promotions { get; set; }
        }

        private class Promotion
        {
            public string Target { get; set; }
            public Dictionary<AdSize, string> Banners;
        }

        #endregion

        #region Converter for class InHouseAdServerJsonResponse

        /// <summary>
        /// Builds the response by hand from the parsed JSON dictionary.
        /// </summary>
        private class InHouseAdServerJsonResponseConverter : fsDirectConverter<InHouseAdServerJsonResponse>
        {
            public override Type ModelType => typeof(InHouseAdServerJsonResponse);

            public override object CreateInstance(fsData data, Type storageType) => new InHouseAdServerJsonResponse();

            /// <summary>
            /// Only reading is needed, so serializing writes nothing and reports success.
            /// </summary>
            protected override fsResult DoSerialize(InHouseAdServerJsonResponse model, Dictionary<string, fsData> serialized) => fsResult.Success;

            protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref InHouseAdServerJsonResponse model)
            {
                var result = fsResult.Success;

                // A missing error key only warns. Error stays false, so parsing carries on as a
                // success response.
                if (data.ContainsKey("error"))
                    model.Error = data["error"].AsBool;
                else
                    result = fsResult.Warn(@"The ""error"" key not found.");

                // Error responses stop here and leave Promotions null. The coroutine checks Error
                // before it touches Promotions.
                if (model.Error)
                {
                    if (data.ContainsKey("message"))
                        model.ErrorMessage = data["message"].AsString;
                    else
                        result = fsResult.Warn(@"The ""message"" key not found.");
                    return result;
                }

                // Unlike error and message, a missing promotions key is a hard failure.
                if (!data.ContainsKey("promotions"))
                    return fsResult.Fail(@"The ""promotions"" key not found.");

                model.Promotions = new List<Promotion>();

                foreach (var promotionData in data["promotions"].AsList)
                {
                    // Each promotion object must contain target and banners keys, or the
                    // dictionary indexer throws.
                    var promotion = new Promotion{ Banners = new Dictionary<AdSize, string>(), Target = promotionData.AsDictionary["target"].AsString};
                    foreach (var pair in promotionData.AsDictionary["banners"].AsDictionary)
                    {
                        // Keys are matched to AdSize members by Description text, or by exact name
                        // when a member has none. An unknown key throws ArgumentException out of
                        // the parse, and a repeated size overwrites the earlier URL.
                        var adSize = EnumExtension.GetValueFromDescription<AdSize>(pair.Key);
                        promotion.Banners[adSize] = pair.Value.AsString;
                    }
                    model.Promotions.Add(promotion);
                }
                return result;
            }
        }

        #endregion
    }
}
