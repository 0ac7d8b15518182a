set -e
project=$PWD
dotnet build "$project" >/dev/null
cd "$(mktemp -d)"
for run in 1 2; do
  [ "$(dotnet run --project "$project" --no-build)" = "$(printf '写入成功\n读取写入\nHelloWorld')" ]
done
echo "1 passed, 0 failed"
