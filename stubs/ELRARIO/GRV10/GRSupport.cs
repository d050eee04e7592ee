// Stand-in for ELRARIO.GRV10.GRSupport of the ELRARIO GRV10 OpenGL library, which is not part of
// this project. It draws nothing: the stand-in GR has no shader programs
// (GR.bglUseProgramObjectARB is false), so there is no program to select.
namespace ELRARIO.GRV10
{
    public static class GRSupport
    {
        public static void SupportShaderProgramSelect(GR gr, int shaderProgramHandle)
        {
        }
    }
}
