/*
 * Rewrites NGUI sprite names on this object so a "_CN" or "_EN" suffix, in the casings listed,
 * becomes "_CN". Start picks the first of UISprite, UIImageButton or UIButton found and updates
 * only that component; the UIButton path changes nothing.
 */
using UnityEngine;

public class LocalizationImages : MonoBehaviour
{
	public bool _updateSize = true;

	void Start()
	{
		UISprite _uisprite = gameObject.GetComponent<UISprite> ();
		if (_uisprite) {
			updateSprite(_uisprite,_updateSize);
			return;
		}

		UIImageButton _uiimagebutton = gameObject.GetComponent<UIImageButton> ();
		if (_uiimagebutton) {
			updateImageButton(_uiimagebutton);
			return;
		}

		UIButton _uibutton = gameObject.GetComponent<UIButton> ();
		if (_uibutton) {
			updateButton(_uibutton);
			return;
		}
	}
	
	public void updateSprite(UISprite sprite, bool updateSize = false)
	{
		if (!sprite)
			return;							
		
		string _fullname = sprite.spriteName;
		// Example: "title_EN" loses its last three characters to become "title", then getFullName
		// makes it "title_CN".
		string _name = adjustName(_fullname);
        _fullname = getFullName(_name);
		sprite.spriteName = _fullname;
		
		// Start passes _updateSize here, while other callers get false by default;
		// MakePixelPerfect resizes the sprite to its native pixel size.
		if(updateSize){			
			sprite.MakePixelPerfect();
		}				
	}
		
	
	private void updateImageButton(UIImageButton imagebutton)
	{		
		if (!imagebutton)
			return;
							
		string _fulldefaultname = imagebutton.normalSprite;
		string _fullhoverfullname = imagebutton.hoverSprite;
		string _fullpressfullname = imagebutton.pressedSprite;
		string _fulldisablefullname = imagebutton.disabledSprite;
		
		string _defaultname = adjustName(_fulldefaultname);
		string _hoverfullname = adjustName(_fullhoverfullname);
		string _pressfullname = adjustName(_fullpressfullname);
		string _disablefullname = adjustName(_fulldisablefullname);

        _fulldefaultname = getFullName(_defaultname);
        _fullhoverfullname = getFullName(_hoverfullname);
        _fullpressfullname = getFullName(_pressfullname);
        _fulldisablefullname = getFullName(_disablefullname);

		imagebutton.normalSprite = _fulldefaultname;
		imagebutton.hoverSprite = _fullhoverfullname;
		imagebutton.pressedSprite = _fullpressfullname;
		imagebutton.disabledSprite = _fulldisablefullname;		

		// Shows the renamed normal or disabled sprite on the target, depending on the enabled
		// state; the hover and pressed names are only stored.
		if(imagebutton.isEnabled){
			imagebutton.target.spriteName = imagebutton.normalSprite;
		}else{
			imagebutton.target.spriteName = imagebutton.disabledSprite;
		}				
	}
	
	private void updateButton(UIButton button)
	{		
	}	
	
	
	private string adjustName(string fullname)
	{
		// A name without one of the six suffixes comes back empty, so the caller then sets just
		// "_CN".
		string _name = string.Empty;
		if (fullname.EndsWith ("_CN")||fullname.EndsWith ("_cn")||fullname.EndsWith ("_Cn")) {
			_name = fullname.Substring(0,fullname.Length-3);			
		}else if(fullname.EndsWith ("_EN")||fullname.EndsWith ("_En")||fullname.EndsWith ("_en")){
			_name = fullname.Substring(0,fullname.Length-3);			
		}
		return _name;
	}



    private string getFullName(string name)
    {
        // Appends the same suffix whatever was stripped, so "_EN" names map to "_CN" too.
        name += "_CN";
        return name;
    }

}
