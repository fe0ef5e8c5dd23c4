public interface IOnButtonSelected
{
    void OnSelected(LevelButton button);
}
