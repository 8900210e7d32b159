/*
 * Hides the inventory strip and its controls in scenes without an inventory and shows them in all
 * other scenes. Start covers the scene named Menu. OnLevelWasLoaded checks the build index of each
 * newly loaded scene, hiding the controls for 0, 2 to 8 and 63 and showing them for any other
 * index, such as 1.
 */
using UnityEngine;

public class NoInventory : MonoBehaviour {

	public SpriteRenderer inventario;
	public GameObject nextItem;
	public SpriteRenderer inventarioItem;
	public SpriteRenderer resplandor;

	public GameObject Menu;




	// Use this for initialization
	void Start () {
		// Start checks the scene by name, while OnLevelWasLoaded checks build indices, and Unity
		// does not report the first scene through OnLevelWasLoaded.
		if (Application.loadedLevelName == "Menu") {

			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;


		}




	}




	void OnLevelWasLoaded(int level)
	{

		
		// Every hiding branch turns off the same renderers and colliders, so a new scene without
		// an inventory needs another branch with the same six lines.
		if (level == 0) {
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;


		} else if(level == 8)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 7)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 3)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 2)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 4)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 5)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 6)
		{
			
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else if(level == 63)
		{
			inventario.enabled=false;
			nextItem.GetComponent<Collider2D>().enabled=false;
			inventarioItem.enabled=false;
			Menu.GetComponent<Collider2D>().enabled=false;
			resplandor.enabled=false;
			resplandor.GetComponent<Collider2D>().enabled=false;
			
		}else
		{
		
			// Showing re-enables the glow's collider but not its renderer, so the glow stays
			// hidden until something else enables it.
			inventario.enabled=true;
			nextItem.GetComponent<Collider2D>().enabled=true;
			inventarioItem.enabled=true;
			Menu.GetComponent<Collider2D>().enabled=true;
			resplandor.GetComponent<Collider2D>().enabled=true;
			
			
		}





	}
	
}
