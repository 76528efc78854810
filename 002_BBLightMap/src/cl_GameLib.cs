namespace cl_GameLib
{
    // Named by `using cl_GameLib;` in the publishers; the game library's types they use are global.
}
