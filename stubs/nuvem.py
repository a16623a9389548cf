#!/usr/bin/env python3
"""Stand-in for the cloud API that UsuarioLibrary.NuvemHelper calls: ntp, usuario and usina/info.

Usage: python3 stubs/nuvem.py PORT ACCOUNTS.json
The accounts file is a list of users in the JSON that NuvemHelper reads (Usuario, Empresa, Usina,
Controlador, Equipamento with their JSON names), each with its password under "Senha". The date
comes from this machine's clock. Capacity and prices stored through usina/info are kept for the
life of the process, so the next login returns them.
"""
import datetime
import json
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

trava = threading.Lock()


def carrega_contas(arquivo):
    with open(arquivo, encoding="utf-8") as f:
        return json.load(f)


def procura_conta(contas, email, senha):
    for conta in contas:
        if conta["Email"] == email and conta["Senha"] == senha:
            return conta
    return None


def erro(mensagem):
    return {"status": {"erro": 1, "mensagem": mensagem}}


class Nuvem(BaseHTTPRequestHandler):
    contas = []

    def responde(self, corpo):
        dados = json.dumps(corpo, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(dados)))
        self.end_headers()
        self.wfile.write(dados)

    def do_GET(self):
        url = urlsplit(self.path)
        campos = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if url.path.endswith("/ntp"):
            agora = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")
            self.responde({"status": {"erro": 0}, "datahora": agora})
        elif url.path.endswith("/usuario"):
            with trava:
                conta = procura_conta(self.contas, campos.get("email"), campos.get("senha"))
                usuario = {k: v for k, v in conta.items() if k != "Senha"} if conta else None
            if usuario is None:
                self.responde(erro("Usuário ou senha inválidos."))
            else:
                self.responde({"status": {"erro": 0}, "usuario": usuario})
        else:
            self.send_error(404)

    def do_POST(self):
        url = urlsplit(self.path)
        campos = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if not url.path.endswith("/usina/info"):
            self.send_error(404)
            return
        with trava:
            conta = procura_conta(self.contas, campos.get("email"), campos.get("senha"))
            usinas = [u for u in (conta or {}).get("Usinas", []) if u["Token"] == campos.get("token")]
            precos = campos.get("precos", "").split(";")
            if not usinas:
                resposta = erro("Usina não encontrada para este usuário.")
            elif not campos.get("capacidade", "").isdigit() or len(precos) != 4:
                resposta = erro("Capacidade ou preços inválidos.")
            else:
                usinas[0]["Capacidade"] = int(campos["capacidade"])
                usinas[0]["Precos"] = campos["precos"]
                resposta = {"status": {"erro": 0}}
        self.responde(resposta)


if __name__ == "__main__":
    Nuvem.contas = carrega_contas(sys.argv[2])
    servidor = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Nuvem)
    servidor.serve_forever()
