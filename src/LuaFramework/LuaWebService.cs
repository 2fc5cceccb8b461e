/*
 * Runs one HTTP call for Lua through Unity's legacy WWW class and reports the result to two Lua
 * callbacks. StartService sends either a GET with the parameter string as query or a form POST
 * built from it, as _httpType chooses. StartJsonService, for objects made by
 * CreateJsonHttpRequest, posts either the UTF-8 parameter string or the prepared form with a
 * header dictionary. Both coroutines poll each frame and fail with 99999 after customTimeOut
 * seconds. Otherwise they pass the response text to the success callback, or a code to the failure
 * callback, and then dispose the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    public class LuaWebService : IDisposable {
        private string _serviceUrl;
        private string _jsonString;
        private MonoBehaviour _mono;
        private bool disposed = false;
        private WWW www;
        private WWWForm _wwwForm;
        //Json数据表
        private Dictionary<string, string> _header;
        /// <summary>
        /// 0 is GET and 1 is form POST; the four-argument constructor leaves it 0.
        /// </summary>
        private int _httpType;
        private string _paramString;
        public int id;

        //针对lua方法的引用
        private LuaFunction _SuccessCallBack;
        private LuaFunction _FailedCallBack;
        //超时时间
        private float customTimeOut = 20;//20秒超时

        /// <summary>
        /// Static and shared by every instance; both Start methods increment it.
        /// </summary>
        private static int startIndex = 0;

        public LuaWebService(MonoBehaviour mono, string serviceUrl, LuaFunction successLuaFuc, LuaFunction failedLuaFuc) {
            serviceUrl = IPV6Tools.FinalUrl(serviceUrl);
            _mono = mono;
            _serviceUrl = serviceUrl;
            _SuccessCallBack = successLuaFuc;
            _FailedCallBack = failedLuaFuc;
        }

        public LuaWebService(MonoBehaviour mono, int httpType, string serviceUrl, string paramString, LuaFunction successLuaFuc, LuaFunction failedLuaFuc) {
            serviceUrl = IPV6Tools.FinalUrl(serviceUrl);
            _mono = mono;
            _httpType = httpType;
            _paramString = paramString;            
            _serviceUrl = serviceUrl;
            _SuccessCallBack = successLuaFuc;
            _FailedCallBack = failedLuaFuc;
        }

        /// <summary>
        /// 创建Json请求
        /// </summary>
        /// <returns></returns>
        public static LuaWebService CreateJsonHttpRequest(MonoBehaviour mono, int httpType, string serviceUrl, LuaFunction successLuaFuc, LuaFunction failedLuaFuc) {
            // The parameter string starts out empty; SetParam supplies the body that
            // StartJsonService(true) sends.
            return new LuaWebService(mono, httpType, serviceUrl, string.Empty, successLuaFuc, failedLuaFuc) {
                _wwwForm = new WWWForm(),
                _header = new Dictionary<string, string>()
            };
        }

        public void AddHeader(string k, string v) {
            // Dictionary.Add throws on a name already present, so each header can be added once.
            _header.Add(k, v);
        }

        public WWWForm GetForm() {
            return _wwwForm;
        }

        public void SetParam(string p) {
            _paramString = p;
        }

        /// <summary>
        /// 开始服务
        /// 用Header字典和参数上传，用useParam来判断是使用参数还是form.data
        /// </summary>       
        public void StartJsonService(bool useParam) {
            // The coroutine runs now up to its first yield, creating the WWW; callbacks come on
            // later frames, after id is set.
            _mono.StartCoroutine(JsonYieldService(_serviceUrl, useParam));
            id = ++startIndex;
        }

        //JSON请求Service
        IEnumerator JsonYieldService(string serviceUrl, bool useParam) {

            if (useParam) {
                // true sends _paramString as UTF-8 bytes; false sends the form's encoded data.
                // Both use the header dictionary as given.
                www = new WWW(serviceUrl, System.Text.Encoding.UTF8.GetBytes(_paramString), _header);
            } else {
                www = new WWW(serviceUrl, _wwwForm.data, _header);
            }

            float serviceStartTime = Time.time;
            while(!www.isDone) {

                if(Time.fixedTime - serviceStartTime >= customTimeOut) {
                    ClientLogger.Error("====> Service time out!");
                    _FailedCallBack.Call(99999, this);
                    Dispose();
                    yield break;
                }

                yield return null;
            }

            // A null or empty error means success, and the response text goes to the success
            // callback.
            if(String.IsNullOrEmpty(www.error)) {
                _SuccessCallBack.Call(www.text, this);
                Dispose();
            }
            else {
                ClientLogger.Info("====> get error with : " + www.error + " " + serviceUrl + " ");
                // Only the first space-separated word counts: "401" gives 401, a word containing
                // "404" or starting with "java" gives 404, and anything else gives 200.
                string[] error = www.error.Split(' ');
                if(error[0].Equals("401")) {
                    _FailedCallBack.Call(401, this);
                }
                else if(error[0].Contains("404") || error[0].StartsWith("java")) {
                    _FailedCallBack.Call(404, this);
                }
                else {
                    _FailedCallBack.Call(200, this);
                }
                Dispose();
            }
        }

        /// <summary>
        /// 开始服务
        /// 需要返回值
        /// </summary>
        public void StartService() {
            PostWebService(_serviceUrl);
            id = ++startIndex;
        }

        void PostWebService(string serviceUrl) {
            _mono.StartCoroutine(YieldService(serviceUrl));
        }

        IEnumerator YieldService(string serviceUrl) {
            // Only _httpType 0 and 1 create a request; _paramString "a=1&b=2" becomes the query
            // "?a=1&b=2" for GET, or fields a and b for POST.
            if(_httpType == 0) {
                if(!string.IsNullOrEmpty(_paramString)) {
                    string tempUrl = string.Format("{0}?{1}", serviceUrl, _paramString);
                    www = new WWW(tempUrl);
                } else {
                    www = new WWW(serviceUrl);
                }
            } else if(_httpType == 1) {
                WWWForm form = new WWWForm();
                if(!string.IsNullOrEmpty(_paramString)) {
                    //解析传入的参数到forms
                    string[] args = _paramString.Split('&');
                    for(int i = 0; i < args.Length; i++) {
                        if(!string.IsNullOrEmpty(args[i])) {
                            // Splits at the first '=' only, so "k=a=b" gives field k the value
                            // "a=b"; a segment without '=' is logged and skipped.
                            string[] values = args[i].Split(new char[] { '=' }, 2);
                            if(values != null && values.Length > 1) {
                                form.AddField(values[0], values[1]);
                            } else {
                                ClientLogger.Error("WWWForm error : " + serviceUrl + "\n" + _paramString);
                            }
                        }
                    }
                }

                // Passing a WWWForm makes WWW send a POST with the form's body and headers.
                www = new WWW(serviceUrl, form);
            }

            float serviceStartTime = Time.time;
            while (!www.isDone)
            {

                if(Time.fixedTime - serviceStartTime >= customTimeOut)
                {
                    ClientLogger.Error("====> Service time out!");                    
                    _FailedCallBack.Call(99999, this);
                    Dispose();
                    yield break;
                }

                yield return null;
            }

            if(String.IsNullOrEmpty(www.error))
            {
                _SuccessCallBack.Call(www.text, this);
                Dispose();
            }
            else
            {
                ClientLogger.Info("====> get error with : " + www.error + " " + serviceUrl + " ");
                // Same code mapping as in JsonYieldService.
                string[] error = www.error.Split(' ');
                if(error[0].Equals("401"))
                {
                    _FailedCallBack.Call(401, this);
                }
                else if(error[0].Contains("404") || error[0].StartsWith("java"))
                {
                    _FailedCallBack.Call(404, this);
                }
                else
                {
                    _FailedCallBack.Call(200, this);
                }
                Dispose();
            }
        }

        ~LuaWebService() {
            // Only sets the flag; www and the Lua references are released only by an explicit
            // Dispose.
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The flag makes a repeat call do nothing, so a Dispose from Lua and the coroutine's
            // own Dispose do not both run the cleanup.
            if(!this.disposed) {
                if(disposing) {
                    // 清理所有字段
                    _mono = null;
                    if (www != null)
                    {
                        // Disposing a WWW ends a download still in progress, as happens on
                        // timeout.
                        www.Dispose();
                        www = null;
                    }
                    
                    if (_FailedCallBack != null)
                    {
                        _FailedCallBack.Dispose();
                        _FailedCallBack = null;
                    }
                    if (_SuccessCallBack != null)
                    {
                        _SuccessCallBack.Dispose();
                        _SuccessCallBack = null;
                    }
                }
                disposed = true;
            }
        }
    }
}
