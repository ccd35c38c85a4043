namespace 设置表
{
}
