using UnityEngine;
using System.Collections.Generic;

// User defined data-only MonoBehaviour components should always derive from Mono.Behaviour, so we can disable the script on-the-fly when necesarry
// outside of any Update()
public class LevelProps : MonoBehaviour
{
	/// <summary>
	/// Children sit in order in _childLevels and are doubly linked through _next/_previous;
	/// bonus levels point to this level as Parent but are never in its child list.
	/// </summary>
	[SerializeField]
	LevelProps _parent;
	
	[SerializeField]
	LevelProps _next;
	
	[SerializeField]
	LevelProps _previous;
	
	[SerializeField]
	LevelProps _leftBonus;
	
	[SerializeField]
	LevelProps _rightBonus;
	
	public string Name = "New Level";
	
	public bool HasBeenUnlocked;
	
	[SerializeField]
	List<LevelProps> _childLevels = new List<LevelProps>();
	
	// core parent/child accessors
	public LevelProps Parent
	{
		get
		{
			return _parent;
		}
		set
		{
			_parent = value;
		}
	}
	
	public LevelProps Next
	{
		get
		{
			return _next;
		}
		set
		{
			// Points the new next's Previous back here; the old next keeps its link.
			_next = value;
			if ( _next != null )
			{
				_next._previous = this;
			}
		}
	}
	
	public LevelProps Previous
	{
		get
		{
			return _previous;
		}
		set
		{
			_previous = value;
			if ( _previous != null )
			{
				_previous._next = this;
			}
		}
	}
	
	public LevelProps LeftBonus
	{
		get
		{
			return _leftBonus;
		}
		set
		{
			// A replaced bonus is reset and appended to Parent's children, so Parent must be
			// non-null whenever a bonus is being replaced.
			if ( _leftBonus != null )
			{
				_leftBonus.Reset();
				Parent.AddChildAsLast( _leftBonus );
			}
			
			_leftBonus = value;
			if ( _leftBonus != null )
			{
				// Walks backwards so removing a child keeps the lower indices valid.
				for ( int i = _leftBonus.ChildLevels.Length - 1; i >= 0 ; --i )
				{
					LevelProps child = _leftBonus.ChildLevels [ i ];
					_leftBonus.RemoveChild( child );
					child.Parent = Parent;
				}
				
				// A bonus keeps no bonuses of its own; they move up to this level's parent.
				if ( _leftBonus.HasLeftBonus )
				{
					_leftBonus.LeftBonus.Parent = Parent;
					_leftBonus.LeftBonus = null;
				}
				
				if ( _leftBonus.HasRightBonus )
				{
					_leftBonus.RightBonus.Parent = Parent;
					_leftBonus.RightBonus = null;
				}
				
				// Parent is set but the bonus is not added to _childLevels.
				_leftBonus.Parent = this;
			}
		}
	}
	
	public LevelProps RightBonus
	{
		get
		{
			return _rightBonus;
		}
		set
		{
			// Same rules as LeftBonus.
			if ( _rightBonus != null )
			{
				_rightBonus.Reset();
				Parent.AddChildAsLast( _rightBonus );
			}
			
			_rightBonus = value;
			if ( _rightBonus != null )
			{
				for ( int i = _rightBonus.ChildLevels.Length - 1; i >= 0 ; --i )
				{
					LevelProps child = _rightBonus.ChildLevels [ i ];
					_rightBonus.RemoveChild( child );
					child.Parent = Parent;
				}
				
				if ( _rightBonus.HasLeftBonus )
				{
					_rightBonus.LeftBonus.Parent = Parent;
					_rightBonus.LeftBonus = null;
				}
				
				if ( _rightBonus.HasRightBonus )
				{
					_rightBonus.RightBonus.Parent = Parent;
					_rightBonus.RightBonus = null;
				}
				
				_rightBonus.Parent = this;
			}
		}
	}

	/// <summary>
	/// Ignores a child already present; atIndex must lie in 0..Count or Insert throws.
	/// </summary>
	public void AddChild( int atIndex, LevelProps child )
	{
		if ( !_childLevels.Contains( child ) )
		{
			_childLevels.Insert( atIndex, child );
			child._parent = this;

			if ( atIndex + 1 < _childLevels.Count )
			{
				// Inserting C at 1 into [A, B] gives C.Next = B and C.Previous = A, and the
				// setters also make B.Previous = C and A.Next = C.
				child.Next = _childLevels [ atIndex + 1 ];
			}
			
			if ( atIndex - 1 >= 0 )
			{
				child.Previous = _childLevels [ atIndex - 1 ];
			}
			
			if ( atIndex == 0 )
			{
				child.Previous = null;
			}
		}
	}
	
	/// <summary>
	/// Splices the child's neighbours together; does nothing if it is not a child.
	/// </summary>
	public void RemoveChild( LevelProps child )
	{
		if ( _childLevels.Contains( child ) )
		{
			_childLevels.Remove( child );
			child._parent = null;
			
			if ( child._next != null )
			{
				child._next._previous = child._previous;
			}
			
			if ( child._previous != null )
			{
				child._previous._next = child._next;
			}
			
			child._next = null;
			child._previous = null;
		}
	}

	public void AddChildAsLast( LevelProps child)
	{
		AddChild( _childLevels.Count, child );
	}
	
	public LevelProps[] ChildLevels
	{
		get
		{
			// Returns a copy, so callers may remove children while looping over it.
			return _childLevels.ToArray();
		}
	}
	
	/// <summary>
	/// Bonuses are cleared before Parent because their setters append the old bonus to Parent.
	/// </summary>
	public void Reset()
	{
		RightBonus = null;
		LeftBonus = null;
		Next = null;
		Previous = null;
		Parent = null;
		
		_childLevels.Clear();
	}
	
	/// <summary>
	/// Clears only this level's fields; neighbours and parent still point here.
	/// </summary>
	public void HardReset()
	{
		_rightBonus = _leftBonus = _next = _previous = _parent = null;
		_childLevels.Clear();
	}
	
	/// <summary>
	/// Skips the reset and re-append done by the LeftBonus setter.
	/// </summary>
	public void SetLeftBonusToNull()
	{
		_leftBonus = null;
	}
	
	public void SetRightBonusToNull()
	{
		_rightBonus = null;
	}

	public int Index
	{
		get
		{
			// A root returns 0; a bonus returns -1 since it is not in its parent's list.
			if (Parent != null ) return Parent._childLevels.IndexOf( this );
			else return 0;
		}
	}

	// helper properties
	public bool HasLeftBonus
	{
		get
		{
			return ( _leftBonus != null );
		}
	}
	
	public bool HasRightBonus
	{
		get
		{
			return ( _rightBonus != null );
		}
	}

	public bool IsBonusLevel
	{
		get
		{
			return ( ( Parent != null ) && ( ( Parent.LeftBonus == this ) || ( Parent.RightBonus == this ) ) );
		}
	}

	// there are very few places in the code where we need to rearrange the Parent/Child hierarchy
	// we are trying to minimize the number of those as it can grow into a complex problem
	public void Release()
	{
		// Parent must be non-null, since it is dereferenced below.
		if ( IsBonusLevel )
		{
			if ( Parent.LeftBonus == this )
			{
				Parent.SetLeftBonusToNull();
			}
			
			if ( Parent.RightBonus == this )
			{
				Parent.SetRightBonusToNull();
			}
		}

		if ( Parent.HasChild( this ) ) // bonus levels are not in the child list of a parent
		{
			Parent.RemoveChild( this );
		}
	}
	
	private bool HasChild( LevelProps level )
	{
		foreach ( LevelProps child in _childLevels )
		{
			if ( child == level )
			{
				return true;
			}
		}
		
		return false;
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
