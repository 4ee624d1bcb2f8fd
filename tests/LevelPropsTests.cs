/*
 * Builds small trees of LevelProps on new game objects and checks how the operations keep them
 * consistent: sibling links, Index, bonus slots and Release. Links run both ways, so each test
 * asserts both Next and Previous.
 */
using UnityEngine;
using Xunit;

public class LevelPropsTests {
	static LevelProps Level(LevelProps parent = null) {
		var level = new GameObject().AddComponent<LevelProps>();
		if (parent != null) {
			parent.AddChildAsLast(level);
		}
		return level;
	}

	[Fact]
	public void AddChildInTheMiddleLinksBothWaysAndRemoveChildSplices() {
		var root = Level();
		var first = Level(root);
		var last = Level(root);
		var middle = Level();

		root.AddChild(1, middle);
		Assert.Equal(new[] { first, middle, last }, root.ChildLevels);
		Assert.Same(middle, first.Next);
		Assert.Same(first, middle.Previous);
		Assert.Same(last, middle.Next);
		Assert.Same(middle, last.Previous);
		Assert.Equal(1, middle.Index);
		// The root is nobody's child and still has Index 0.
		Assert.Equal(0, root.Index);

		root.RemoveChild(middle);
		Assert.Same(last, first.Next);
		Assert.Same(first, last.Previous);
		Assert.Null(middle.Parent);
		Assert.Null(middle.Next);
		// RemoveChild renumbers later siblings, so last moves from 2 to 1.
		Assert.Equal(1, last.Index);
	}

	[Fact]
	public void ASetBonusHandsItsChildrenAndBonusesUpAndAReplacedOneReturnsToTheParent() {
		var root = Level();
		var level = Level(root);
		var bonus = Level();
		// The parent is set directly, so root.ChildLevels still holds only level.
		bonus.Parent = root;
		var bonusChildren = new[] { Level(bonus), Level(bonus) };
		var bonusOfBonus = Level();
		Level(bonusOfBonus);
		bonus.RightBonus = bonusOfBonus;
		// Once bonusOfBonus becomes a right bonus, its own children leave it.
		Assert.Empty(bonusOfBonus.ChildLevels);

		// As a bonus, it hands its children to root, its former parent. Its right bonus becomes
		// root's next child after level, and its new parent is level.
		level.LeftBonus = bonus;
		Assert.Empty(bonus.ChildLevels);
		Assert.All(bonusChildren, child => Assert.Same(root, child.Parent));
		Assert.False(bonus.HasRightBonus);
		Assert.Equal(new[] { level, bonusOfBonus }, root.ChildLevels);
		Assert.Same(level, bonus.Parent);
		Assert.True(bonus.IsBonusLevel);
		Assert.Equal(-1, bonus.Index);

		var replacement = Level();
		level.LeftBonus = replacement;
		// The replaced bonus goes back to the end of root's children, linked after bonusOfBonus.
		Assert.Equal(new[] { level, bonusOfBonus, bonus }, root.ChildLevels);
		Assert.Same(bonusOfBonus, bonus.Previous);
		Assert.False(bonus.IsBonusLevel);
		Assert.True(replacement.IsBonusLevel);
	}

	[Fact]
	public void ReleaseFreesABonusSlotAndSplicesAChild() {
		var root = Level();
		var first = Level(root);
		var middle = Level(root);
		var last = Level(root);
		var bonus = Level();
		first.RightBonus = bonus;

		bonus.Release();
		Assert.False(first.HasRightBonus);
		Assert.False(bonus.IsBonusLevel);

		middle.Release();
		Assert.Equal(new[] { first, last }, root.ChildLevels);
		Assert.Same(last, first.Next);
		Assert.Same(first, last.Previous);
	}
}
