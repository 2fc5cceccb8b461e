-- Called back by UniWebViewManager with the web view's page events and the page's messages.
UIWebView = {}

function UIWebView.OnOpenWebStart()
    print("UIWebView.OnOpenWebStart")
end

function UIWebView.OnOpenWebSuccess()
    print("UIWebView.OnOpenWebSuccess")
end

function UIWebView.OnOpenWebFail()
    print("UIWebView.OnOpenWebFail")
end

function UIWebView.OnHtmlBack(key, value)
    print("UIWebView.OnHtmlBack", key, value)
end

function UIWebView.OnCloseWebWait()
    print("UIWebView.OnCloseWebWait")
end

return UIWebView
