// Stands in for the page-turning book asset that shows the journal and the books: it keeps whether
// the book is open, the page it shows and its opening speed; it draws nothing.
using UnityEngine;

public class PBook : MonoBehaviour
{
	public bool isOpen;
	public int currentPage;
	public int pageCount = 4;
	public float openCloseSpeed = 1;

	// The Animator that turns the book; one is added if the book has none.
	public Animator GetBookAnimator
	{
		get
		{
			if (GetComponent<Animator>() == null)
				gameObject.AddComponent<Animator>();
			return GetComponent<Animator>();
		}
	}

	public void SetOpenCloseSpeed(float speed) { openCloseSpeed = speed; }

	public void OpenBook() { isOpen = true; }

	public void CloseBook() { isOpen = false; }

	public void NextPage()
	{
		if (isOpen && currentPage < pageCount - 1)
			currentPage++;
	}

	public void PrevPage()
	{
		if (isOpen && currentPage > 0)
			currentPage--;
	}
}
