/*
 * Groups one image upload's settings: local path, source URL, tags, post URL and a hidden flag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace EasyMobile
{
    public struct GiphyUploadParams
    {
        public string localImagePath;
        public string sourceImageUrl;
        public string tags;
        public string sourcePostUrl;
        public bool isHidden;
    }
}
