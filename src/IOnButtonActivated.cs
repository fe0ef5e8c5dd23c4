public interface IOnButtonActivated
{
    void Active();
}
