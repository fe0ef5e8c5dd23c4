public interface OnBack
{
    void OnBack();
}
