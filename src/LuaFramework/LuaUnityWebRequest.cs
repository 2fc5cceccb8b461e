/*
 * Wraps one UnityWebRequest for Lua callers. A constructor builds a GET or form POST, or stores
 * only the failure callback so that CreatePost or CreatePostOnly can build the request later. The
 * caller then adds headers, raw or form data and success callbacks, and StartService runs the
 * request as a coroutine on the given MonoBehaviour. When it ends, the coroutine passes the
 * downloaded content to the success callbacks, or a numeric code to the failure callback. It then
 * disposes the object, which releases the request and every LuaFunction reference, so each
 * instance serves one request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.Networking;
using LuaInterface;

namespace LuaFramework {
    public class LuaUnityWebRequest : IDisposable {
        /// <summary>
        /// Set only by the GET and GET-or-POST constructors, after IPV6Tools.FinalUrl;
        /// RegisterAudioCallback also hands it to DownloadHandlerAudioClip.
        /// </summary>
        private string _serviceUrl;
        private string _jsonString;
        private MonoBehaviour _mono;
        private bool disposed = false;
        private UnityWebRequest webRequest;
        private string _paramString;
        /// <summary>
        /// Assigned by StartService from the shared startIndex counter, so started requests get 1,
        /// 2, 3 and so on across all instances; it stays 0 until started.
        /// </summary>
        public int id;

        //针对lua方法的引用
        private LuaFunction _SuccessTextCallBack;
        /// <summary>
        /// Called with (code, this): 99999 for a timeout, 401, 404, or 200 for any other failure.
        /// </summary>
        private LuaFunction _FailedCallBack;

        private LuaFunction _SuccessTextureCallback;

        private LuaFunction _SuccessAudioCallback;

        private LuaFunction _SuccessBufferCallback;
        //POST使用
        private WWWForm _form;
        //CreatePost里由表单生成的上传数据
        private UploadHandler _formUploadHandler;
        //超时时间
        public int customTimeOut = 20;//20秒超时 单位为秒

        //仅用于创建表单
        public LuaUnityWebRequest(MonoBehaviour mono, LuaFunction failedLuaFuc) {
            _mono = mono;
            _FailedCallBack = failedLuaFuc;
        }

        //GET
        public LuaUnityWebRequest(MonoBehaviour mono, string serviceUrl, LuaFunction failedLuaFuc) {
            serviceUrl = IPV6Tools.FinalUrl(serviceUrl);
            _mono = mono;
            _serviceUrl = serviceUrl;
            _FailedCallBack = failedLuaFuc;

            // _paramString is still null here, so CreateGet builds the request on the bare URL.
            CreateGet(serviceUrl, null);
        }

        //GET或POST
        public LuaUnityWebRequest(MonoBehaviour mono, int httpType, string serviceUrl, string paramString, LuaFunction failedLuaFuc) {
            serviceUrl = IPV6Tools.FinalUrl(serviceUrl);
            _mono = mono;
            // Stored before CreateGet or CreatePost runs, because both read this field rather than
            // their paramString argument.
            _paramString = paramString;            
            _serviceUrl = serviceUrl;
            _FailedCallBack = failedLuaFuc;

            // 0 means GET; every other value builds a form POST.
            if(httpType == 0) {
                CreateGet(serviceUrl, paramString);
            }
            else {
                CreatePost(serviceUrl, paramString);
            }
        }

        /// <summary>
        /// Static and shared by every instance; only StartService increments it.
        /// </summary>
        private static int startIndex = 0;
        /// <summary>
        /// Creates the WWWForm on first access, so it never returns null, and all Add*FormData
        /// calls and both Build methods work on the same form.
        /// </summary>
        private WWWForm form {
            get {
                if(_form == null) {
                    _form = new WWWForm();
                }
                return _form;
            }
        }

        //注册Audio回调
        public void RegisterAudioCallback(LuaFunction callback, int audioType) {
            // Each Register* method replaces webRequest.downloadHandler, so the last one called
            // decides how the body is downloaded, while earlier callbacks stay set. webRequest
            // must already exist, so after the form-only constructor, call CreatePost or
            // CreatePostOnly first.
            _SuccessAudioCallback = callback;
            webRequest.downloadHandler = new DownloadHandlerAudioClip(_serviceUrl, (AudioType)audioType);
        }

        //注册Text回调
        public void RegisterTextCallback(LuaFunction callback) {
            _SuccessTextCallBack = callback;
            webRequest.downloadHandler = new DownloadHandlerBuffer();
        }

        //注册Texture回调
        public void RegisterTextureCallback(LuaFunction callback, bool readable) {
            _SuccessTextureCallback = callback;
            webRequest.downloadHandler = new DownloadHandlerTexture(readable);
        }

        //注册Buffer回调
        public void RegisterBufferCallback(LuaFunction callback) {
            _SuccessBufferCallback = callback;
            webRequest.downloadHandler = new DownloadHandlerBuffer();
        }

        public void StartService() {
            // StartCoroutine runs YieldService right away up to its first yield, which sets the
            // timeout and sends; callbacks come on later frames, after id is set.
            Send();
            id = ++startIndex;
        }

        private void Send() {
            _mono.StartCoroutine(YieldService());
        }

        /// <summary>
        /// 上传请求的数据
        /// </summary>
        /// <param name="bytes"></param>
        public void AddUploadData(byte[] bytes) {
            // Replaces any existing body, including the form body from CreatePost; a later
            // BuildFormData puts the form bytes in front of these bytes.
            webRequest.uploadHandler = new UploadHandlerRaw(bytes);
        }

        /// <summary>
        /// 追加请求头
        /// </summary>
        public void AddRequestHeader(string headerName, string headerContent) {
            webRequest.SetRequestHeader(headerName, headerContent);
        }       

        public void Abort() {
            if(webRequest != null) {
                // Dispose then sets webRequest to null, which the coroutine checks when it
                // resumes.
                webRequest.Abort();
            }
            Dispose();
        }

        public void CreateGet(string serviceUrl, string paramString) {
            if(!string.IsNullOrEmpty(_paramString)) {
                string tempUrl = string.Format("{0}?{1}", serviceUrl, _paramString);
                webRequest = new UnityWebRequest(tempUrl, UnityWebRequest.kHttpVerbGET);

            }
            else {
                webRequest = new UnityWebRequest(serviceUrl, UnityWebRequest.kHttpVerbGET);
            }
        }

        public void CreatePost(string serviceUrl, string paramString) {

            if(!string.IsNullOrEmpty(_paramString)) {
                //解析传入的参数到forms
                string[] args = _paramString.Split('&');
                for(int i = 0; i < args.Length; i++) {
                    if(!string.IsNullOrEmpty(args[i])) {
                        string[] values = args[i].Split(new char[] { '=' }, 2);
                        if(values != null && values.Length > 1) {
                            form.AddField(values[0], values[1]);
                        }
                        else {
                            ClientLogger.Error("WWWForm error : " + serviceUrl + "\n" + _paramString);
                        }
                    }
                }
            }

            // UnityWebRequest.Post encodes the form at this point. Fields added later reach the
            // body only through BuildFormData or OnlyBuildFormData, which both replace this body.
            webRequest = UnityWebRequest.Post(serviceUrl, form);
            // Remembers the handler that Post created, so BuildFormData can tell this body apart
            // from data set later with AddUploadData.
            _formUploadHandler = webRequest.uploadHandler;
        }

        public void CreatePostOnly(string serviceUrl) {

            //处理一下URL的IPV6
            serviceUrl = IPV6Tools.FinalUrl(serviceUrl);
            // Builds a bare POST with no upload or download handler; the body comes from
            // AddUploadData or a Build method, and the handler from a Register* call.
            webRequest = new UnityWebRequest(serviceUrl, UnityWebRequest.kHttpVerbPOST);
        }

        /// <summary>
        /// 填充表单
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void AddStringFormData(string name, string value) {
            form.AddField(name, value);
        }

        public void AddIntFormData(string name, int value) {
            form.AddField(name, value);
        }

        /// <summary>
        /// 添加文件内容
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="contents"></param>
        /// <param name="fileName"></param>
        /// <param name="mimeType"></param>
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType) {
            form.AddBinaryData(fieldName, contents, fileName, mimeType);
        }

        //添加字符串并转编码为指定
        public void AddStringFormDataByEncoding(string name, string value, int codepage) {
            // codepage is a .NET code page number given to Encoding.GetEncoding, which throws for
            // an unknown number.
            form.AddField(name, value, System.Text.Encoding.GetEncoding(codepage));
        }

        /// <summary>
        /// 格式化编码添加String
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <param name="defaultCodePage"></param>
        /// <param name="codepage"></param>
        public void AddStringFormDataByEncoding(string name, string value, int defaultCodePage, int codepage) {
            // Encodes the value as defaultCodePage bytes, reads those bytes back as codepage text,
            // and AddField encodes that text with codepage; equal numbers leave representable
            // characters unchanged.
            byte[] bytesWithOldEncoding = System.Text.Encoding.GetEncoding(defaultCodePage).GetBytes(value);
            string valueEncodeToCodePage = System.Text.Encoding.GetEncoding(codepage).GetString(bytesWithOldEncoding);
            form.AddField(name, valueEncodeToCodePage, System.Text.Encoding.GetEncoding(codepage));
        }

        /// <summary>
        /// 创建表单数据
        /// 清空UploadHandler里的数据 只保留Formdata 用于拿一个WebRequest分段添加FormData
        /// </summary>
        public void OnlyBuildFormData() {
            byte[] b = null;
            // The form property creates the form on demand, so this branch always runs; an
            // untouched form gives zero bytes, which become a null body.
            if(form != null) {
                b = form.data;
                if(b.Length == 0) {
                    b = null;
                }
                Dictionary<string, string> header = form.headers;
                // Copies the form's headers, such as its Content-Type, so the server can parse the
                // body that replaces the old one.
                foreach(KeyValuePair<string, string> kvp in header) {
                    webRequest.SetRequestHeader(kvp.Key, kvp.Value);
                }
            }

            //变更成新的上传处理器 清空原有数据
            webRequest.uploadHandler = new UploadHandlerRaw(b);
        }

        /// <summary>
        /// 将FORM的数据设置至WebRequest
        /// </summary>
        public void BuildFormData() {
            // Appends the form to whatever body is already set. The form bytes go first and the
            // existing upload data after, so 10 form bytes plus a 5-byte body give a 15-byte body.
            // A body that CreatePost built from this form is replaced, not appended to.
            // An empty form leaves the upload handler unchanged.
            byte[] b = null;
            if(form != null) {
                b = form.data;
                if(b.Length == 0) {
                    b = null;
                }
                Dictionary<string, string> header = form.headers;
                // Headers are copied even when the form is empty and the body is left alone.
                foreach(KeyValuePair<string, string> kvp in header) {
                    webRequest.SetRequestHeader(kvp.Key, kvp.Value);
                }
            }

            if(b != null) {
                // Old data is kept only when it is non-empty and is not the handler CreatePost
                // made; otherwise the new handler carries the form bytes alone.
                if(webRequest.uploadHandler != null && webRequest.uploadHandler != _formUploadHandler && webRequest.uploadHandler.data != null && webRequest.uploadHandler.data.Length > 0) {
                    if(b != null) {
                        //合并新的数据
                        byte[] combinedBytes = new byte[b.Length + webRequest.uploadHandler.data.Length];
                        System.Buffer.BlockCopy(b, 0, combinedBytes, 0, b.Length);
                        System.Buffer.BlockCopy(webRequest.uploadHandler.data, 0, combinedBytes, b.Length, webRequest.uploadHandler.data.Length);
                        b = combinedBytes; //原来有数据 就拼接成新的数组
                    }
                    else {
                        b = webRequest.uploadHandler.data; //原来有数据 且没有待添加的数据 那么久保持不变
                    }
                }
                //变更成新的上传处理器
                webRequest.uploadHandler = new UploadHandlerRaw(b);
            }                      
        }

        IEnumerator YieldService() {
            float startTime = Time.time;

            webRequest.timeout = customTimeOut;//设置超时时间

            // Once this resumes, the request has finished, failed, or been disposed by Abort or
            // Dispose.
            yield return webRequest.Send();

            // Abort or Dispose during the wait sets webRequest to null, and this check catches
            // that before any property is read.
            if(webRequest == null) {//webRequest 被close
                if(_FailedCallBack != null) {
                    _FailedCallBack.Call(200, this);
                }
                Dispose();
                yield break;
            }
            // Every registered success callback is called, in the order text, audio, texture,
            // buffer, each with (content, this) and each reading through the download handler left
            // by the last Register* call.
            if(!webRequest.isError) {
                if(_SuccessTextCallBack != null) {
                    _SuccessTextCallBack.Call(webRequest.downloadHandler.text, this);
                }

                if(_SuccessAudioCallback != null) {
                    _SuccessAudioCallback.Call(DownloadHandlerAudioClip.GetContent(webRequest), this);
                }

                if(_SuccessTextureCallback != null) {
                    _SuccessTextureCallback.Call(DownloadHandlerTexture.GetContent(webRequest), this);
                }

                if(_SuccessBufferCallback != null) {
                    _SuccessBufferCallback.Call(webRequest.downloadHandler.data, this);
                }

                Dispose();
            }
            else {
                ClientLogger.Info("====> get error with : " + webRequest.error + " " + webRequest.url + " ");
                // Matches an error string that equals "Request timeout" or is a part of it; that
                // case reports 99999.
                if("Request timeout".Contains(webRequest.error)) {
                    _FailedCallBack?.Call(99999, this);
                }
                else {
                    // Only the first space-separated word counts: "401 Unauthorized" gives 401,
                    // "404 Not Found" or a word starting with "java" gives 404, and anything else
                    // gives 200.
                    string[] error = webRequest.error.Split(' ');
                    if(error[0].Equals("401")) {
                        _FailedCallBack?.Call(401, this);
                    }
                    else if(error[0].Contains("404") || error[0].StartsWith("java")) {
                        _FailedCallBack?.Call(404, this);
                    }
                    else {
                        _FailedCallBack?.Call(200, this);
                    }
                }
                // Disposal follows the callback, so the request and its downloaded data are
                // released as soon as the callback returns.
                Dispose();
            }
        }

        ~LuaUnityWebRequest() {
            // The finalizer only sets the flag; the request and the Lua references are released
            // only by an explicit Dispose.
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The flag turns repeat calls into no-ops, for example Abort followed by the
            // coroutine's own Dispose.
            if(!this.disposed) {
                if(disposing) {
                    // 清理所有字段
                    _mono = null;
                    if(webRequest != null) {
                        // Disposing the UnityWebRequest ends a request still in progress and frees
                        // its handlers.
                        webRequest.Dispose();
                        webRequest = null;
                    }

                    if(_FailedCallBack != null) {
                        // Each LuaFunction is disposed and cleared, so no callback can run after
                        // this.
                        _FailedCallBack.Dispose();
                        _FailedCallBack = null;
                    }
                    if(_SuccessTextCallBack != null) {
                        _SuccessTextCallBack.Dispose();
                        _SuccessTextCallBack = null;
                    }
                    if(_SuccessTextureCallback != null) {
                        _SuccessTextureCallback.Dispose();
                        _SuccessTextureCallback = null;
                    }
                    if(_SuccessAudioCallback != null) {
                        _SuccessAudioCallback.Dispose();
                        _SuccessAudioCallback = null;
                    }
                    if(_SuccessBufferCallback != null) {
                        _SuccessBufferCallback.Dispose();
                        _SuccessBufferCallback = null;
                    }
                }
                disposed = true;
            }
        }
    }
}
