# Settings that point the programs at this machine's Firebird server and stand-ins; source it:
#   . stubs/ambiente.sh
export LANDEVO_SERVIDOR_DADOS=127.0.0.1
export LANDEVO_BANCO_DADOS=127.0.0.1
export LANDEVO_NUVEM=http://127.0.0.1:8088/api/
export LANDEVO_DADOS="Data Source=127.0.0.1,14330;User ID=landevo;Password=landevo;"
export LocalAppData="${LocalAppData:-$HOME/.local/share}"
export LANG=pt_BR.UTF-8
export MONO_IOMAP=all
export DISPLAY="${DISPLAY:-:99}"
