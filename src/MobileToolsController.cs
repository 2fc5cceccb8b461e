/// <summary>
/// Holds one shared instance, created on the first Instance read, whose constructor builds an
/// AndroidToolsHandler exposed through the public handler field.
/// </summary>
public class MobileToolsController {
    private static MobileToolsController _instance;
    public MobileToolsHandler handler;
    
    public MobileToolsController() {
        handler = new AndroidToolsHandler();
    }
    
    public static MobileToolsController Instance {
        get {
            if (null == _instance) {
                _instance = new MobileToolsController();
            }
            return _instance;
        }
    }
}
